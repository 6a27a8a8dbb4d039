using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using ObdeNex.Dd.BLL;
using ObdeNex.Dd.Model;
using GetCommand;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using DotNet.FrameWork.Common.Images;
using DotNet.FrameWork.Data;
using System.Data.SqlClient;

namespace MimeTix.Web.ashx
{
    /// <summary>
    /// Dd_picture 的摘要说明
    /// </summary>
    public class Dd_picture : IHttpHandler, IRequiresSessionState
    {
         ObdeNex.Dd.Model.Dd_Picture model = new ObdeNex.Dd.Model.Dd_Picture();
        ObdeNex.Dd.BLL.Dd_Picture bll = new ObdeNex.Dd.BLL.Dd_Picture();
        ObdeNex.Dd.BLL.Dd_Reprint reprint_bll = new ObdeNex.Dd.BLL.Dd_Reprint();
        ObdeNex.Dd.Model.Dd_Reprint reprint_model = new ObdeNex.Dd.Model.Dd_Reprint();
        public void ProcessRequest(HttpContext context)
        {
            //保存图片
            if(context.Request["type"] == "Upimages" && context.Request["type"] != "reship_picture")
            {
                this.SaveImage("/UpLoadImage/UploadPictures/",context);
            }
            else if(context.Request["type"] == "sumbitImages")//发表
            {
                if(context.Session["image_ID"] == null)
                {
                    this.SaveImageToSql(context);
                }
                else
                {
                    #region 更新
                    string url = @"update Dd_Picture set Picture_Address=@address ,Picture_Discription=@discription,Picture_Tag=@tag where Picture_ID=@ID and User_ID=@user";
                    SqlParameter[] arr = new SqlParameter[]
                    {
                        new SqlParameter("@ID",System.Data.SqlDbType.Int),
                        new SqlParameter("@address",System.Data.SqlDbType.NVarChar,1000),
                        new SqlParameter("@discription",System.Data.SqlDbType.NVarChar,1000),
                        new SqlParameter("@tag",System.Data.SqlDbType.VarChar,100),
                        new SqlParameter("@user", Convert.ToInt32(context.Session["user_Message"].ToString().Split(',')[0]))
                     };
                    arr[0].Value = context.Session["image_ID"].ToString();
                    string[] file_sever = context.Session["update"].ToString().Split('$');
                    arr[1].Value = file_sever[0] + "|" + file_sever[1];
                    arr[2].Value = context.Request.Params["content"].ToString();
                    arr[3].Value = context.Request.Params["lable"].ToString();
                    if (DbHelperSQL.ExecuteSql(url, arr) != 0)
                    {
                        context.Response.Write("1");
                        context.Session.Remove("update");
                    }
                    else
                    {
                        context.Response.Write("-1");
                    }
                    #endregion
                }
            }
            else if (context.Request["type"] == "reship_picture")
            {
                reprint_model.Reprint_ArticleID = Convert.ToInt32(context.Request["ArticleID"]);
                reprint_model.Reprint_CopyFrom = Convert.ToInt32(context.Request["CopyFrom"]);
                reprint_model.Reprint_Count = 0;
                reprint_model.Reprint_Datetime = DateTime.Now;
                reprint_model.Reprint_Delete = 0;
                reprint_model.Reprint_Guid = Guid.NewGuid().ToString();
                reprint_model.Reprint_Lock = 0;
                reprint_model.Reprint_Order = Convert.ToInt32(context.Request["Order"]);
                reprint_model.Reprint_OriginID = Convert.ToInt32(context.Request["originID"]);
                reprint_model.Reprint_Remark = null;
                reprint_model.Reprint_State = 0;
                reprint_model.Reprint_type = 1;
                reprint_model.Reprint_UpDatetime = DateTime.Now;
                reprint_model.Reprint_UserID = Convert.ToInt32(context.Session["user_Message"].ToString().Split(',')[0]);
                reprint_model.Reprint_Verify = 0;
                int result = 0;
                try
                {
                    result = reprint_bll.Add(reprint_model);
                    if (result != 0)
                    {
                        result = 1;
                        this.SaveImageToSql(context);//保存，由它写出结果
                    }
                }
                catch
                {
                    result = 0;
                }
                if (result == 0)
                {
                    context.Response.Write(result);
                }
            }
            else if(context.Request["type"] == "imge_url")
            {
                Image_Url_Proc(context);
            }
            else if(context.Request["type"] == "image_del")//图片删除
            {
                string del_img_id=context.Request["image_del_id"].ToString();
                string[] server_src = context.Session["update"].ToString().Split('$');
                string[] src_server = server_src[0].Split('/');
               string[] url=server_src[1].Split('|');
               for (int i = 0; i < url.Length-1;i++ )
               {
                   string name_server = url[i].Split('.')[0];
                   if(del_img_id==name_server)
                   {
                       GetCommand.DeleImage.image_server_del(server_src[0],url[i]);
                       GetCommand.DeleImage.image_server_del("/"+src_server[1] + "/UploadPictures/" +src_server[3] + "/" + src_server[4], url[i]);
                       url[i] = "";
                       break;
                   }
               }
               for (int i = 0; i < url.Length; i++)
               {
                   if (url[i] != "")
                   {
                       context.Session["pic_del_addres"] += url[i] + "|";
                   }
               }
               if (context.Session["pic_del_addres"] != null)
               {
                   context.Session["update"] = server_src[0] + "$" + context.Session["pic_del_addres"].ToString();
                   context.Session.Remove("pic_del_addres");
               }
               else
               {
                   context.Session["update"] = server_src[0] + "$";
               }
            }
        }

        //照片let输出url
        private static void Image_Url_Proc(HttpContext context)
        {
            if (context.Session["update"] == null)
            {
                if (context.Session["ThumbnailPictures"] != null)
                {
                    context.Session["update"] = context.Session["ThumbnailPictures"].ToString() + "$" + context.Session["image_url"].ToString();
                    context.Response.Write(context.Session["ThumbnailPictures"].ToString() + ":" + context.Session["image_url"]);
                    context.Session.Remove("image_url");
                }
                else
                {
                    context.Response.Write("");
                }
            }
            else
            {
                string[] file_sever = context.Session["update"].ToString().Split('$');
                if (context.Session["image_url"] != null)
                {
                    context.Response.Write(file_sever[0] + ":" + context.Session["image_url"].ToString() + file_sever[1]);
                    context.Session["update"] = file_sever[0] + "$" + context.Session["image_url"].ToString() + file_sever[1];
                    context.Session.Remove("image_url");
                }
                else
                {
                    context.Response.Write(file_sever[0] + ":" + file_sever[1]);
                }
            }
        }
        /// <summary>
        /// 保存图片
        /// </summary>
        /// <param name="url">保存的路径</param>
        protected void SaveImage(string url,HttpContext context)
        {
            HttpFileCollection files = System.Web.HttpContext.Current.Request.Files;//获取提交
            // 接收前台传过来的流
            HttpPostedFile postedFile = context.Request.Files["Filedata"];//获取文件
            string fileName = System.IO.Path.GetFileName(postedFile.FileName.ToString());//获取文件名
            string extension;//扩展名
            string fileSize = System.IO.Path.GetFileName(postedFile.ContentLength.ToString());//文件大小
            //只收图片
            if (!new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }.Contains(System.IO.Path.GetExtension(fileName).ToLower()))
            {
                context.Response.Write(fileName + "上传失败");
                return;
            }
            //判断存放文件是否为空
            if (fileName != "")
            {
                // 扩展名有了
                extension = System.IO.Path.GetExtension(fileName);
                string getname = GetFileName();
                // 最后保存下来的文件名有了
                string name_And_extension = getname + extension;
                if (context.Session["update"] != null)
                {
                    string[] file_sever = context.Session["update"].ToString().Split('$');
                    if(file_sever[1]=="")
                    {
                        Image_is_createLoad(context,postedFile,name_And_extension);
                    }
                    else
                    {
                        string fileUrl = file_sever[0] + "/" + name_And_extension;//原图访问路径
                        string thumbnailUrl = System.Web.HttpContext.Current.Server.MapPath("/") + "/" + fileUrl;//缩略图访问路径
                        string[] u_s = file_sever[0].Split('/');
                        string filePath = System.Web.HttpContext.Current.Server.MapPath("/") + "/" +u_s[1] +"/UploadPictures/"+ u_s[3]+"/"+u_s[4];//原图保存路径
                        postedFile.SaveAs(filePath + "/" + name_And_extension);//保存原图
                        ImageThumbnail.ReducedImage(0.5, filePath + "/" + name_And_extension);//压缩原图
                        MakeThumbnail(filePath + "/" + name_And_extension, thumbnailUrl, 150, 150, "Cut");//生成缩略图
                    }
                    
                }
                Image_is_createLoad(context,postedFile,name_And_extension);
                string buff = "";
                buff=buff+name_And_extension+"|";
                buff += context.Session["image_url"];
                context.Session["image_url"] = buff;
            }
            context.Response.Write(fileName + "上传成功");
        }
        //建立虚拟目录
        private static void Image_is_createLoad(HttpContext context, HttpPostedFile postedFile, string name_And_extension)
        {
            string filePath = GetCommand.SavePic.virtual_path("/UpLoadImage/UploadPictures/");
            string[] FilePath_split = filePath.Split('#');
            string filePath_upload = GetCommand.SavePic.SavePicToDocument(FilePath_split[0], FilePath_split[1]);
            string fileUrl = "";
            if (filePath_upload != "")
            {
                fileUrl = filePath_upload + "/" + name_And_extension;//原图访问路径
                postedFile.SaveAs(fileUrl);//保存原图
                ImageThumbnail.ReducedImage(0.5, fileUrl);//压缩原图
                context.Session["UploadPictures"] = FilePath_split[1];
            }
            string thumbnail = GetCommand.SavePic.virtual_path("/UpLoadImage/ThumbnailPictures/");
            string[] thumbnail_split = thumbnail.Split('#');
            string thumbnail_upload = GetCommand.SavePic.SavePicToDocument(thumbnail_split[0], thumbnail_split[1]);
            if (thumbnail_upload != "")
            {
                MakeThumbnail(fileUrl, thumbnail_upload + "/" + name_And_extension, 150, 150, "Cut");//生成缩略图
                context.Session["ThumbnailPictures"] = thumbnail_split[1];         
            }
        }
        protected void SaveImageToSql(HttpContext context)
        {
            string content=context.Request.Params["content"].ToString();
            string lable=context.Request.Params["lable"].ToString();
            string check=context.Request.Params["check"].ToString();
            string address_url = context.Request.Params["address_url"].ToString();
            model.User_ID = Convert.ToInt32(context.Session["user_Message"].ToString().Split(',')[0]);
            model.Picture_Address =address_url;
            model.Picture_Discription = content;
            model.Picture_Tag = lable;
            model.Picture_PublishMode = 1;
            model.Picture_PutTop = Convert.ToBoolean(check);
            model.Picture_Fever = 0;
            model.Picture_OriginId = model.User_ID;
            model.Picture_Guid = Convert.ToString(Guid.NewGuid());
            model.Picture_Datetime = System.DateTime.Now;
            model.Picture_UpDatetime = System.DateTime.Now;
            model.Picture_Verify = 0;
            model.Picture_Lock = 0;
            model.Picture_State = 0;
            model.Picture_Delete = 0;
            model.Picture_Count = 0;
            model.Picture_Order = 1;
            int result = 0;
            try
            { 
                result = bll.Add(model);
                if(result!=0)
                {
                    context.Session.Remove("update");
                    result = 1;
                }
            }
            catch
            {
                result = -1;
            }
            context.Response.Write(result);
        }
        #region 创建小图(获取随机生产的文件名)
        public static string GetFileName()
        {
            Random ran = new Random(Guid.NewGuid().GetHashCode());
            System.Text.StringBuilder fileName = new System.Text.StringBuilder();
            fileName.Append(DateTime.Now.ToString("yyMMddHHmmssff"));
            fileName.Append(ran.Next(0, 9999).ToString());
            return fileName.ToString();
        }
        /// <summary>
        /// 生成缩略图(multipleImg)
        /// </summary>
        /// <param name="originalImagePath">源图路径（物理路径）</param>
        /// <param name="thumbnailPath">缩略图路径（物理路径）</param>
        /// <param name="width">缩略图宽度</param>
        /// <param name="height">缩略图高度</param>
        /// <param name="mode">生成缩略图的方式</param>    
        public static void MakeThumbnail(string originalImagePath, string thumbnailPath, int width, int height, string mode)
        {
            Image originalImage = Image.FromFile(originalImagePath);

            int th_width = width;//缩略图宽
            int th_height = height;//缩略图高
            int x = 0;
            int y = 0;
            int ow = originalImage.Width;
            int oh = originalImage.Height;
            switch (mode)
            {
                case "HW"://指定高宽缩放（可能变形）                
                    break;
                case "W"://指定宽，高按比例                    
                    th_height = originalImage.Height * width / originalImage.Width;
                    break;
                case "H"://指定高，宽按比例
                    th_width = originalImage.Width * height / originalImage.Height;
                    break;
                case "Cut"://指定高宽裁减（不变形）                
                    if ((double)originalImage.Width / (double)originalImage.Height > (double)th_width / (double)th_height)
                    {
                        oh = originalImage.Height;
                        ow = originalImage.Height * th_width / th_height;
                        y = 0;
                        x = (originalImage.Width - ow) / 2;
                    }
                    else
                    {
                        ow = originalImage.Width;
                        oh = originalImage.Width * height / th_width;
                        x = 0;
                        y = (originalImage.Height - oh) / 2;
                    }
                    break;
                default:
                    break;
            }
            //新建一个bmp图片
            System.Drawing.Image bitmap = new System.Drawing.Bitmap(th_width, th_height);
            //新建一个画板
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
            //设置高质量插值法
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            //设置高质量,低速度呈现平滑程度
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            //清空画布并以透明背景色填充
            graphics.Clear(Color.Transparent);
            //在指定位置并且按指定大小绘制原图片的指定部分
            graphics.DrawImage(originalImage, new Rectangle(0, 0, th_width, th_height),
            new Rectangle(x, y, ow, oh),
            GraphicsUnit.Pixel);
            try
            {
                bitmap.Save(thumbnailPath, ImageFormat.Jpeg);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                originalImage.Dispose();
                bitmap.Dispose();
                graphics.Dispose();
            }
        }
        #endregion
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
