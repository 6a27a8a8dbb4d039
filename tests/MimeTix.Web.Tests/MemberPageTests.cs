using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace MimeTix.Web.Tests
{
    /// <summary>
    /// 会员页面：主页、设置、文字、视频、图片、找回密码、激活、热门标签、普通页面
    /// </summary>
    public class MemberPageTests
    {
        private const string YoukuUrl = "http://v.youku.com/v_show/id_XNjAwMDAwMDAw.html";

        [Fact]
        public async Task HomeAndSettingsShowTheMemberAndSendVisitorsToLogin()
        {
            var visitor = new Site();
            foreach (var page in new[] { "/Web/dd_private_index.aspx", "/Web/Dd_Setting.aspx" })
            {
                var response = await visitor.Client.GetAsync(page);
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.EndsWith("/Dd_login.aspx", response.Headers.Location.ToString());
            }

            var id = Site.AddUser(Site.Unique("home"));
            Site.AddRow("insert into dd_reply(Reply_UserID,Reply_Content) values(@u,'a')", ("@u", id));
            Site.AddRow("insert into dd_reply(Reply_UserID,Reply_Content) values(@u,'b')", ("@u", id));
            Site.AddRow("insert into dd_reply(Reply_UserID,Reply_Content,Reply_Delete) values(@u,'c',1)", ("@u", id));
            var member = new Site();
            await member.SignIn(id, "dora");
            var home = await member.Get("/Web/dd_private_index.aspx");
            Assert.Contains(id + ",dora,dora@mail.example", home);
            Assert.Contains("<span id=\"replyCount\">2</span>", home);
            Assert.Contains(id + ",dora,dora@mail.example", await member.Get("/Web/Dd_Setting.aspx"));
        }

        [Fact]
        public async Task TextEditorLoadsTheChosenTextForEditAndReship()
        {
            var textId = Site.AddRow("insert into dd_text(User_ID,Text_Title,Text_Content,Text_Tag,Text_OriginId) values(3,'Old title','Old body','oldtag',3)");
            var site = new Site();
            await site.SignIn(4, "eve");
            Assert.Contains("发布文字", await site.Get("/Web/Dd_text.aspx"));

            Assert.Contains("location.replace('Dd_text.aspx')", await site.Get("/Web/Dd_text.aspx?state=reship&ID=" + textId + "&userName=ann&userID=3"));
            var reship = await site.Get("/Web/Dd_text.aspx");
            Assert.Contains("<h1>转载文字</h1>", reship);
            Assert.Contains("原作者：ann 3", reship);
            Assert.Contains("value=\"Old title\"", reship);

            await site.Get("/Web/Dd_text.aspx?state=edit&ID=" + textId + "&userName=ann");
            var edit = await site.Get("/Web/Dd_text.aspx");
            Assert.Contains("<h1>编辑文字</h1>", edit);
            Assert.Contains(">Old body</textarea>", edit);
            Assert.Contains("value=\"oldtag\"", edit);
            Assert.Contains("发布文字", await site.Get("/Web/Dd_text.aspx"));
        }

        [Fact]
        public async Task VideoIsSharedEditedAndReshipped()
        {
            var site = new Site();
            var tag = Site.Unique("v");
            await site.SignIn(5, "fay");
            Assert.Contains("name=\"mark\" value=\"video_submit\"", await site.Get("/Web/Dd_video.aspx"));
            Assert.Equal("1", await site.Post("/ashx/Dd_Video_Save.ashx", ("mark", "video_submit"), ("radiourl", YoukuUrl), ("imageurl", "cover.jpg"), ("content", "first"), ("lable", tag), ("check", "false")));
            var videoId = Convert.ToInt64(Site.Scalar("select Video_ID from dd_video where Video_Tag=@t", ("@t", tag)));
            Assert.Equal("http://player.youku.com/player.php/sid/XNjAwMDAwMDAw/v.swf&amp;isAutoPlay=true", Site.Scalar("select Video_Radiourl from dd_video where Video_ID=@i", ("@i", videoId)));

            await site.Get("/Web/Dd_video.aspx?state=edit&ID=" + videoId + "&userName=fay");
            var edit = await site.Get("/Web/Dd_video.aspx");
            Assert.Contains("name=\"state\" value=\"Video\"", edit);
            Assert.Contains("value=\"cover.jpg\"", edit);
            Assert.Contains("5,fay,fay@mail.example", await site.Get("/Web/Dd_Setting.aspx"));
            Assert.Equal("1", await site.Post("/ashx/Dd_Video_Save.ashx", ("state", "Video"), ("radiourl", YoukuUrl), ("imageurl", "new.jpg"), ("content", "changed"), ("lable", tag)));
            Assert.Equal("changed", Site.Scalar("select Video_Description from dd_video where Video_ID=@i", ("@i", videoId)));

            var reshipper = new Site();
            await reshipper.SignIn(6, "gus");
            await reshipper.Get("/Web/Dd_video.aspx?state=edit&ID=" + videoId + "&userName=fay");
            await reshipper.Get("/Web/Dd_video.aspx");
            Assert.Equal("-1", await reshipper.Post("/ashx/Dd_Video_Save.ashx", ("state", "Video"), ("radiourl", YoukuUrl), ("imageurl", "x.jpg"), ("content", "not mine"), ("lable", tag)));
            Assert.Equal("changed", Site.Scalar("select Video_Description from dd_video where Video_ID=@i", ("@i", videoId)));
            await reshipper.Get("/Web/Dd_video.aspx?state=reship&ID=" + videoId + "&userName=fay&UserID=5");
            var reship = await reshipper.Get("/Web/Dd_video.aspx");
            Assert.Contains("name=\"state\" value=\"reship_Video\"", reship);
            Assert.Contains("name=\"ArticleID\" value=\"" + videoId + "\"", reship);
            Assert.Equal("1", await reshipper.Post("/ashx/Dd_Video_Save.ashx", ("state", "reship_Video"), ("ArticleID", videoId.ToString()), ("CopyFrom", "5"), ("originID", "5"),
                ("radiourl", YoukuUrl), ("imageurl", "new.jpg"), ("content", "changed"), ("lable", tag), ("check", "false")));
            Assert.Equal(1L, Site.Scalar("select count(*) from dd_reprint where Reprint_ArticleID=@i and Reprint_UserID=6 and Reprint_type=4", ("@i", videoId)));
            Assert.Equal(1L, Site.Scalar("select count(*) from dd_video where Video_Tag=@t and User_ID=6", ("@t", tag)));
        }

        [Fact]
        public async Task VideoWithoutYoukuIdIsNotStored()
        {
            var site = new Site();
            var tag = Site.Unique("v");
            await site.SignIn(5, "fay");
            foreach (var url in new[] { "http://video.example/watch/without/any/id/at/all", "http://v.youku.com/x" })
            {
                Assert.Equal("0", await site.Post("/ashx/Dd_Video_Save.ashx", ("mark", "video_submit"), ("radiourl", url), ("imageurl", "c.jpg"), ("content", "x"), ("lable", tag), ("check", "false")));
            }
            Assert.Equal("0", await site.Post("/ashx/Dd_Video_Save.ashx", ("state", "reship_Video"), ("ArticleID", "424242"), ("CopyFrom", "5"), ("originID", "5"),
                ("radiourl", "http://v.youku.com/x"), ("imageurl", "c.jpg"), ("content", "x"), ("lable", tag), ("check", "false")));
            Assert.Equal(0L, Site.Scalar("select count(*) from dd_video where Video_Tag=@t", ("@t", tag)));
            Assert.Equal(0L, Site.Scalar("select count(*) from dd_reprint where Reprint_ArticleID=424242"));
        }

        private static async Task<string> Upload(Site site, string name = "red.png")
        {
            var form = new MultipartFormDataContent();
            form.Add(new ByteArrayContent(Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAgAAAAICAIAAABLbSncAAAAEklEQVR4nGP4z8CAFWEXHbQSACj/P8Fu7N9hAAAAAElFTkSuQmCC")), "Filedata", name);
            return await (await site.Client.PostAsync("/ashx/Dd_picture.ashx?type=Upimages", form)).Content.ReadAsStringAsync();
        }

        [Fact]
        public async Task PicturesAreUploadedPostedEditedAndReshipped()
        {
            var site = new Site();
            var tag = Site.Unique("p");
            await site.SignIn(7, "hal");
            Assert.Contains("上传图片", await site.Get("/Web/dd_picture.aspx"));
            Assert.Equal("red.png上传成功", await Upload(site));
            Assert.Equal("red.png上传成功", await Upload(site));
            Assert.Equal("notes.txt上传失败", await Upload(site, "notes.txt"));
            var list = await site.Post("/ashx/Dd_picture.ashx?type=imge_url");
            var match = Regex.Match(list, @"^(/UpLoadImage/ThumbnailPictures/\d{6}/\d{2}):(\d+)\.png\|(\d+)\.png\|$");
            Assert.True(match.Success, list);
            var root = Path.Combine(Site.Root, "src");
            Assert.True(File.Exists(root + match.Groups[1].Value + "/" + match.Groups[2].Value + ".png"));
            Assert.True(File.Exists(root + match.Groups[1].Value.Replace("ThumbnailPictures", "UploadPictures") + "/" + match.Groups[3].Value + ".png"));
            var address = list.Replace(":", "|");
            Assert.Equal("1", await site.Post("/ashx/Dd_picture.ashx?type=sumbitImages", ("content", "two reds"), ("lable", tag), ("check", "false"), ("address_url", address)));
            var pictureId = Convert.ToInt64(Site.Scalar("select Picture_ID from dd_picture where Picture_Tag=@t and Picture_Address=@a", ("@t", tag), ("@a", address)));

            // 编辑：删掉一张后更新原记录，不新增
            await site.Get("/Web/dd_picture.aspx?state=edit&ID=" + pictureId + "&userName=hal");
            Assert.Contains("<h1>编辑图片</h1>", await site.Get("/Web/dd_picture.aspx"));
            await site.Post("/ashx/Dd_picture.ashx?type=image_del&image_del_id=" + match.Groups[2].Value);
            Assert.False(File.Exists(root + match.Groups[1].Value + "/" + match.Groups[2].Value + ".png"));
            Assert.Equal("1", await site.Post("/ashx/Dd_picture.ashx?type=sumbitImages", ("content", "one red"), ("lable", tag)));
            Assert.Equal(1L, Site.Scalar("select count(*) from dd_picture where Picture_Tag=@t", ("@t", tag)));
            Assert.Equal(match.Groups[1].Value + "|" + match.Groups[3].Value + ".png|", Site.Scalar("select Picture_Address from dd_picture where Picture_ID=@i", ("@i", pictureId)));
            // 再发一篇新的：新增一条，不改编辑过的那条
            Assert.Contains("上传图片", await site.Get("/Web/dd_picture.aspx"));
            Assert.Equal("1", await site.Post("/ashx/Dd_picture.ashx?type=sumbitImages", ("content", "new one"), ("lable", tag), ("check", "false"), ("address_url", "x|z.png|")));
            Assert.Equal("one red", Site.Scalar("select Picture_Discription from dd_picture where Picture_ID=@i", ("@i", pictureId)));

            var reshipper = new Site();
            await reshipper.SignIn(8, "ida");
            await reshipper.Get("/Web/dd_picture.aspx?state=reship&ID=" + pictureId + "&userName=hal&userID=7");
            Assert.Contains("type=reship_picture", await reshipper.Get("/Web/dd_picture.aspx"));
            Assert.Contains("上传图片", await reshipper.Get("/Web/dd_picture.aspx"));
            Assert.Equal("1", await reshipper.Post("/ashx/Dd_picture.ashx?type=reship_picture", ("ArticleID", pictureId.ToString()), ("CopyFrom", "7"), ("originID", "7"), ("Order", "1"),
                ("content", "one red"), ("lable", tag), ("check", "false"), ("address_url", "x|y.png|")));
            Assert.Equal(1L, Site.Scalar("select count(*) from dd_reprint where Reprint_ArticleID=@i and Reprint_UserID=8 and Reprint_type=1", ("@i", pictureId)));
            Assert.Equal(1L, Site.Scalar("select count(*) from dd_picture where Picture_Tag=@t and User_ID=8", ("@t", tag)));
        }

        [Fact]
        public async Task PasswordResetMailLinkWorksOnceAndUnknownMailIsRefused()
        {
            var name = Site.Unique("reset");
            var id = Site.AddUser(name);
            var site = new Site();
            Assert.Contains("name=\"user_email\"", await site.Get("/Web/Dd_password/Dd_forget.aspx"));
            Assert.Equal("success", await site.Post("/ashx/Dd_psw_mail.ashx", ("user_email", name + "@mail.example")));
            Assert.Equal(1, Convert.ToInt32(Site.Scalar("select User_isSet from dd_user where User_ID=@i", ("@i", id))));

            var mail = Directory.GetFiles(Path.Combine(Site.Root, "src", "App_Data", "mail"), "*.eml")
                .Select(File.ReadAllText).Single(text => text.Contains("To: " + name + "@mail.example"));
            var body = Regex.Replace(mail.Replace("=\r\n", "").Replace("=\n", ""), "=([0-9A-F]{2})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
            var link = Regex.Match(body, "href=\"http://127.0.0.1:8080(/web/Dd_password/Dd_psw_ret.aspx[^\"]*)\"").Groups[1].Value;
            var guid = Site.Scalar("select User_Guid from dd_user where User_ID=@i", ("@i", id));
            Assert.Contains("userguid=" + guid + "&", link);

            var client = new HttpClient { BaseAddress = new Uri(Site.Url) };
            Assert.Contains("链接有效，请为用户 " + guid + " 重设密码", await client.GetStringAsync(link));
            Assert.Equal(0, Convert.ToInt32(Site.Scalar("select User_isSet from dd_user where User_ID=@i", ("@i", id))));
            var again = await client.GetStringAsync(link);
            Assert.Contains("您已使用过该链接或激活链接已过期！", again);
            Assert.DoesNotContain("链接有效", again);

            Assert.Equal("user_isnot", await site.Post("/ashx/Dd_psw_mail.ashx", ("user_email", Site.Unique("nobody") + "@mail.example")));
        }

        [Fact]
        public async Task ActivationLinkActivatesOnce()
        {
            var id = Site.AddUser(Site.Unique("act"));
            var guid = Site.Scalar("select User_Guid from dd_user where User_ID=@i", ("@i", id));
            var site = new Site();
            var first = await site.Get("/Web/Dd_Eamil_active/Dd_reg_is_active.aspx?userguid=" + guid);
            Assert.Contains("激活成功！", first);
            Assert.DoesNotContain("您已使用过该链接或激活链接已过期！", first);
            Assert.Equal(1, Convert.ToInt32(Site.Scalar("select User_ActivCondition from dd_user where User_ID=@i", ("@i", id))));
            var again = await site.Get("/Web/Dd_Eamil_active/Dd_reg_is_active.aspx?userguid=" + guid);
            Assert.DoesNotContain("激活成功！", again);
            Assert.Contains("您已使用过该链接或激活链接已过期！", again);
        }

        [Fact]
        public async Task HotTagsShowHeatAndTopBlogger()
        {
            var label = Site.Unique("hot");
            var id = Site.AddUser(Site.Unique("star"), "/UpLoadImage/head/star.png");
            Site.AddRow("insert into dd_text(User_ID,Text_Tag,Text_Fever) values(@u,@l,8500)", ("@u", id), ("@l", label));
            Site.AddRow("insert into dd_music(User_ID,Music_Tag,Music_Fever) values(@u,@l,1200)", ("@u", id), ("@l", label));
            var site = new Site();
            await site.SignIn(id, "star");
            var page = await site.Get("/Web/Dd_discover/Dd_FerverTag.aspx");
            var item = Regex.Match(page, "<h3>" + label + "</h3>(.*?)</div>", RegexOptions.Singleline).Groups[1].Value;
            Assert.Equal(5, Regex.Matches(item, "<s class='hot-bar'></s>").Count);
            Assert.Contains("style='height:22px'", item);
            Assert.Contains("style='height:4px'", item);
            Assert.Contains("src=\"/UpLoadImage/head/star.png\"", item);
        }

        [Fact]
        public async Task PlainPagesOpen()
        {
            var site = new Site();
            foreach (var (page, title) in new[] { ("/Web/Dd_index.aspx", "首页"), ("/Web/Dd_recommend.aspx", "推荐"), ("/Web/Dd_Intro_Master/Dd_contact.aspx", "联系我们"),
                ("/Web/Dd_Intro_Master/Dd_privacy.aspx", "隐私政策"), ("/Web/Dd_Intro_Master/Dd_service.aspx", "服务条款"), ("/Dd_login.aspx", "登录") })
            {
                Assert.Contains("<title>" + title + "</title>", await site.Get(page));
            }
        }
    }
}
