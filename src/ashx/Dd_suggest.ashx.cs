using System;
using System.Web;
using ObdeNex.Dd.Model;
using ObdeNex.Dd.BLL;

namespace MimeTix.Web.ashx
{
    /// <summary>
    /// 提交意见反馈
    /// </summary>
    public class Dd_suggest : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        ObdeNex.Dd.Model.Dd_Suggest model = new ObdeNex.Dd.Model.Dd_Suggest();
        ObdeNex.Dd.BLL.Dd_Suggest bll = new ObdeNex.Dd.BLL.Dd_Suggest();

        public void ProcessRequest(HttpContext context)
        {
            int result = 0;
            try
            {
                model.User_ID = Convert.ToInt32(context.Session["user_Message"].ToString().Split(',')[0]);  //获取登录用户ID
                model.Suggest_Content = context.Request["url"].ToString();      //获取图片
                model.Suggest_Guid = Convert.ToString(Guid.NewGuid());         //获取guid
                model.Suggest_Datetime = DateTime.Now;                        //获取时间
                model.Suggest_UpDatetime = DateTime.Now;
                model.Suggest_Verify =0;
                model.Suggest_Lock = 0;
                model.Suggest_State = 0;
                model.Suggest_Delete = 0;
                model.Suggest_Count = 0;
                result = bll.Add(model);//添加数据
                //添加提交后的返回值=0操作失败=1操作成功
                if (result != 0)
                {
                    result = 1;
                }
                
            }
            catch
            {
                result = -1;
            }
            context.Response.Write(result);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
