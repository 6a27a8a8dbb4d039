using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace MimeTix.Web.Tests
{
    /// <summary>
    /// 后台：登录、管理列表、回收站、编辑页
    /// </summary>
    public class AdminTests
    {
        private static async Task<Site> Admin()
        {
            var site = new Site();
            var response = await site.AdminSignIn(Site.AddAdmin("pw"), "pw");
            Assert.Equal("/Admin/Admin_index.aspx", response.Headers.Location?.ToString());
            return site;
        }

        /// <summary>
        /// 在列表页按第一项(博主)搜索，日期可选；返回结果页
        /// </summary>
        private static async Task<string> Search(Site site, string page, string text, string start = "", string end = "")
        {
            var html = await site.Get(page);
            var field = Regex.Match(html, "<option selected=\"selected\" value=\"([^\"]+)\"").Groups[1].Value;
            var response = await site.PostBack(page, html, ("DropSelect", field), ("txtSearch", text), ("selectstart", start), ("selectend", end), ("btnSearch", "搜索"));
            return await response.Content.ReadAsStringAsync();
        }

        private static int Rows(string html)
        {
            return Regex.Matches(html, "name=\"primarykey\"").Count;
        }

        [Fact]
        public async Task SignInNeedsCaptchaAndPasswordAndGuardsAdminPages()
        {
            var visitor = new Site();
            var noCaptcha = await visitor.PostBack("/Admin/Admin_Login.aspx", await visitor.Get("/Admin/Admin_Login.aspx"), ("txtUsername", "a"), ("txtUserpassword", "b"), ("txtValidateNum", ""), ("bt_login", "登录"));
            Assert.Contains("验证码输入错误", await noCaptcha.Content.ReadAsStringAsync());
            var gate = await visitor.Client.GetAsync("/Admin/Admin_reply_manage.aspx");
            Assert.Equal(HttpStatusCode.Found, gate.StatusCode);
            Assert.EndsWith("/Admin/Admin_Login.aspx", gate.Headers.Location.ToString());

            var name = Site.AddAdmin("secret");
            var wrongCaptcha = await visitor.AdminSignIn(name, "secret", rightCaptcha: false);
            Assert.Contains("验证码输入错误", await wrongCaptcha.Content.ReadAsStringAsync());
            var wrongPassword = await visitor.AdminSignIn(name, "nope");
            Assert.Contains("用户名或密码错误", await wrongPassword.Content.ReadAsStringAsync());
            Assert.Equal(HttpStatusCode.Found, (await visitor.Client.GetAsync("/Admin/Admin_index.aspx")).StatusCode);

            var right = await visitor.AdminSignIn(name, "secret");
            Assert.Equal("/Admin/Admin_index.aspx", right.Headers.Location.ToString());
            var index = await visitor.Get("/Admin/Admin_index.aspx");
            foreach (var page in new[] { "Admin_like_manage", "Admin_reply_manage", "Admin_picture_manage", "Admin_radio_manage", "admin_beizhu", "admin_after_sentlist",
                "admin_picturelist", "admin_text_recycle", "Admin_music_recycle", "User_recycle", "suggest_recycle", "Admin_music_edit", "Admin_like_view" })
            {
                Assert.Contains("href=\"" + page + ".aspx\"", index);
                Assert.Equal(HttpStatusCode.OK, (await visitor.Client.GetAsync("/Admin/" + page + ".aspx")).StatusCode);
            }
        }

        [Theory]
        [InlineData("Admin_like_manage", "insert into dd_like(Like_UserID,Like_Type) values(@u,4)", "视频", "Admin_like_view.aspx?like_id=")]
        [InlineData("Admin_reply_manage", "insert into dd_reply(Reply_UserID,Reply_Type,Reply_Content) values(@u,2,@m)", "音乐", "Admin_reply_edit.aspx?action=edit&reply_id=")]
        [InlineData("Admin_picture_manage", "insert into dd_picture(User_ID,Picture_Discription) values(@u,@m)", "", "Admin_picture_edit.aspx?action=edit&picture_id=")]
        [InlineData("Admin_radio_manage", "insert into dd_video(User_ID,Video_Description) values(@u,@m)", "", "Admin_radio_edit.aspx?action=edit&video_id=")]
        [InlineData("admin_beizhu", "insert into dd_link(User_ID,Link_Address) values(@u,@m)", "", "")]
        [InlineData("admin_after_sentlist", "insert into dd_reply(Reply_UserID,Reply_Content,Reply_Delete) values(@u,@m,1)", "", "admin_after_sentlist.aspx?action=renew&reply_id=")]
        [InlineData("admin_picturelist", "insert into dd_picture(User_ID,Picture_Discription,Picture_Delete) values(@u,@m,1)", "", "admin_picturelist.aspx?action=renew&picture_id=")]
        [InlineData("admin_text_recycle", "insert into dd_text(User_ID,Text_Title,Text_Delete) values(@u,@m,1)", "", "admin_text_recycle.aspx?action=renew&text_id=")]
        [InlineData("Admin_music_recycle", "insert into dd_music(User_ID,Music_Description,Music_Delete) values(@u,@m,1)", "", "Admin_music_recycle.aspx?action=renew&music_id=")]
        [InlineData("User_recycle", "update dd_user set User_Delete=1 where User_ID=@u", "", "User_recycle.aspx?action=renew&user_id=")]
        [InlineData("suggest_recycle", "insert into dd_suggest(User_ID,Suggest_Content,Suggest_Delete) values(@u,@m,1)", "", "suggest_recycle.aspx?action=renew&suggest_id=")]
        public async Task EachListFindsARowByBloggerName(string page, string seed, string shown, string link)
        {
            var other = Site.AddUser(Site.Unique("other"));
            Site.AddRow(seed, ("@u", other), ("@m", "not me"));
            var blogger = Site.Unique("who");
            var id = Site.AddUser(blogger);
            var key = Site.AddRow(seed, ("@u", id), ("@m", "mark"));
            if (page == "User_recycle")
            {
                key = id;
            }
            var site = await Admin();
            var html = await Search(site, "/Admin/" + page + ".aspx", blogger);
            Assert.Equal(1, Rows(html));
            Assert.Contains("value=\"" + key + "\"", html);
            Assert.Contains(page == "User_recycle" ? blogger : shown == "" ? "mark" : shown, html);
            if (link != "")
            {
                Assert.Contains(link + key, html);
            }
            Assert.Equal(0, Rows(await Search(site, "/Admin/" + page + ".aspx", Site.Unique("nobody"))));
        }

        [Fact]
        public async Task DateFilterTakesOneDayOrARange()
        {
            var blogger = Site.Unique("day");
            var id = Site.AddUser(blogger);
            foreach (var (day, delete) in new[] { ("2001-02-03 10:00:00", 0), ("2001-02-05 10:00:00", 0), ("2001-02-03 11:00:00", 1), ("2001-02-05 11:00:00", 1) })
            {
                Site.AddRow("insert into dd_reply(Reply_UserID,Reply_Content,Reply_Datetime,Reply_Delete) values(@u,'r',@d,@x)", ("@u", id), ("@d", day), ("@x", delete));
            }
            var site = await Admin();
            foreach (var page in new[] { "/Admin/Admin_reply_manage.aspx", "/Admin/admin_after_sentlist.aspx" })
            {
                Assert.Equal(1, Rows(await Search(site, page, blogger, "2001-02-03", "2001-02-03")));
                Assert.Equal(2, Rows(await Search(site, page, blogger, "2001-02-03", "2001-02-05")));
            }
        }

        [Fact]
        public async Task PagerShowsTheNextPage()
        {
            var blogger = Site.Unique("many");
            var id = Site.AddUser(blogger);
            for (int i = 0; i < 12; i++)
            {
                Site.AddRow("insert into dd_picture(User_ID,Picture_Discription) values(@u,'p')", ("@u", id));
            }
            var site = await Admin();
            var first = await Search(site, "/Admin/Admin_picture_manage.aspx", blogger);
            Assert.Equal(10, Rows(first));
            Assert.Contains("共 12 条 第 1/2 页", first);
            var second = await (await site.PostBack("/Admin/Admin_picture_manage.aspx", first, ("__EVENTTARGET", "pagelist"), ("__EVENTARGUMENT", "2"))).Content.ReadAsStringAsync();
            Assert.Equal(2, Rows(second));
            Assert.Contains("第 2/2 页", second);
        }

        [Fact]
        public async Task BatchVerifyUnverifyAndDelete()
        {
            var id = Site.AddUser(Site.Unique("batch"));
            var a = Site.AddRow("insert into dd_video(User_ID) values(@u)", ("@u", id));
            var b = Site.AddRow("insert into dd_video(User_ID) values(@u)", ("@u", id));
            var keys = a + "," + b;
            var site = await Admin();
            foreach (var (operate, column, value) in new[] { ("activate", "Video_Verify", 1), ("quxiaosh", "Video_Verify", 0), ("delete", "Video_Delete", 1) })
            {
                var page = await site.Get("/Admin/Admin_radio_manage.aspx");
                var response = await site.PostBack("/Admin/Admin_radio_manage.aspx", page, ("primarykey", keys), ("operate", operate), ("btnEdit", "确定"));
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.Equal(2L, Site.Scalar("select count(*) from dd_video where Video_ID in (@a,@b) and " + column + "=@v", ("@a", a), ("@b", b), ("@v", value)));
            }
        }

        [Fact]
        public async Task RecycleBinRestoresOneOrManyAndDeletesForGood()
        {
            var id = Site.AddUser(Site.Unique("bin"));
            var texts = Enumerable.Range(0, 4).Select(i => Site.AddRow("insert into dd_text(User_ID,Text_Title,Text_Delete) values(@u,'t',1)", ("@u", id))).ToArray();
            var site = await Admin();
            await site.Get("/Admin/admin_text_recycle.aspx?action=renew&text_id=" + texts[0]);
            Assert.Equal(0, Convert.ToInt32(Site.Scalar("select Text_Delete from dd_text where Text_ID=@i", ("@i", texts[0]))));

            var page = await site.Get("/Admin/admin_text_recycle.aspx");
            await site.PostBack("/Admin/admin_text_recycle.aspx", page, ("primarykey", texts[1] + "," + texts[2]), ("operate", "renew"), ("btnEdit", "确定"));
            Assert.Equal(0L, Site.Scalar("select count(*) from dd_text where Text_ID in (@a,@b) and Text_Delete=1", ("@a", texts[1]), ("@b", texts[2])));

            page = await site.Get("/Admin/admin_text_recycle.aspx");
            await site.PostBack("/Admin/admin_text_recycle.aspx", page, ("primarykey", texts[3].ToString()), ("operate", "delete"), ("btnEdit", "确定"));
            Assert.Equal(0L, Site.Scalar("select count(*) from dd_text where Text_ID=@i", ("@i", texts[3])));
            Assert.Equal(3L, Site.Scalar("select count(*) from dd_text where User_ID=@u", ("@u", id)));
        }

        [Fact]
        public async Task PictureBinHardDeleteRemovesTheFilesOfTheChosenPicture()
        {
            var dir = "/UpLoadImage/ThumbnailPictures/200101/" + new Random().Next(10, 99);
            var files = new[] { dir + "/a.png", dir.Replace("Thumbnail", "Upload") + "/a.png", dir + "/b.png" };
            foreach (var file in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Site.Root + "/src" + file));
                File.WriteAllText(Site.Root + "/src" + file, "x");
            }
            var id = Site.AddUser(Site.Unique("pbin"));
            var restored = Site.AddRow("insert into dd_picture(User_ID,Picture_Address,Picture_Delete) values(@u,@a,1)", ("@u", id), ("@a", dir + "|b.png|"));
            var gone = Site.AddRow("insert into dd_picture(User_ID,Picture_Address,Picture_Delete) values(@u,@a,1)", ("@u", id), ("@a", dir + "|a.png|"));
            var site = await Admin();
            var page = await site.Get("/Admin/admin_picturelist.aspx?action=renew&picture_id=" + restored);
            await site.PostBack("/Admin/admin_picturelist.aspx?action=renew&picture_id=" + restored, page, ("primarykey", gone.ToString()), ("operate", "delete"), ("btnEdit", "确定"));
            Assert.Equal(0L, Site.Scalar("select count(*) from dd_picture where Picture_ID=@i", ("@i", gone)));
            Assert.False(File.Exists(Site.Root + "/src" + files[0]));
            Assert.False(File.Exists(Site.Root + "/src" + files[1]));
            Assert.True(File.Exists(Site.Root + "/src" + files[2]));
        }

        [Fact]
        public async Task ReplyEditSavesContentAndState()
        {
            var blogger = Site.Unique("re");
            var id = Site.AddUser(blogger);
            var reply = Site.AddRow("insert into dd_reply(Reply_UserID,Reply_Type,Reply_Content,Reply_Verify) values(@u,1,'old words',1)", ("@u", id));
            var site = await Admin();
            var url = "/Admin/Admin_reply_edit.aspx?action=edit&reply_id=" + reply + "&reply_userid=" + id + "&reply_type=1";
            var page = await site.Get(url);
            Assert.Contains("value=\"" + blogger + "\"", page);
            Assert.Contains("value=\"图片\"", page);
            Assert.Contains("old words</textarea>", page);
            var saved = await (await site.PostBack(url, page, ("txtContent", "new words"), ("delete", "rbtdelete2"), ("verify", "rbtVerity2"), ("btnSubmit", "保存"))).Content.ReadAsStringAsync();
            Assert.Contains("修改成功", saved);
            Assert.Equal("new words", Site.Scalar("select Reply_Content from dd_reply where Reply_ID=@i", ("@i", reply)));
            Assert.Equal(0, Convert.ToInt32(Site.Scalar("select Reply_Verify from dd_reply where Reply_ID=@i", ("@i", reply))));

            // 不动审核按钮直接保存，审核状态不变
            foreach (var verify in new[] { 0, 1 })
            {
                var other = Site.AddRow("insert into dd_reply(Reply_UserID,Reply_Type,Reply_Content,Reply_Verify) values(@u,1,'words',@v)", ("@u", id), ("@v", verify));
                var otherUrl = "/Admin/Admin_reply_edit.aspx?action=edit&reply_id=" + other + "&reply_userid=" + id + "&reply_type=1";
                var form = await site.Get(otherUrl);
                var ticked = Regex.Match(form, "name=\"verify\" value=\"(\\w+)\" checked").Groups[1].Value;
                await site.PostBack(otherUrl, form, ("txtContent", "words"), ("delete", "rbtdelete2"), ("verify", ticked), ("btnSubmit", "保存"));
                Assert.Equal(verify, Convert.ToInt32(Site.Scalar("select Reply_Verify from dd_reply where Reply_ID=@i", ("@i", other))));
            }
        }

        [Fact]
        public async Task PictureEditDeletesOneImageAndSaves()
        {
            var dir = "/UpLoadImage/ThumbnailPictures/200102/" + new Random().Next(10, 99);
            foreach (var file in new[] { dir + "/a.png", dir + "/b.png", dir.Replace("Thumbnail", "Upload") + "/a.png" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Site.Root + "/src" + file));
                File.WriteAllText(Site.Root + "/src" + file, "x");
            }
            var id = Site.AddUser(Site.Unique("pe"));
            var picture = Site.AddRow("insert into dd_picture(User_ID,Picture_Address,Picture_Discription,Picture_Tag) values(@u,@a,'two','t')", ("@u", id), ("@a", dir + "|a.png|b.png|"));
            var site = await Admin();
            var url = "/Admin/Admin_picture_edit.aspx?action=edit&picture_id=" + picture + "&user_name=pe";
            var page = await site.Get(url);
            var delete = WebUtility.HtmlDecode(Regex.Match(page, "href=\"(Admin_picture_edit.aspx\\?action=delete[^\"]*delete_url=a.png)\"").Groups[1].Value);
            Assert.NotEqual("", delete);
            var after = await site.Get("/Admin/" + delete);
            Assert.False(File.Exists(Site.Root + "/src" + dir + "/a.png"));
            Assert.False(File.Exists(Site.Root + "/src" + dir.Replace("Thumbnail", "Upload") + "/a.png"));
            Assert.Equal(dir + "|b.png|", Site.Scalar("select Picture_Address from dd_picture where Picture_ID=@i", ("@i", picture)));
            Assert.Single(Regex.Matches(after, "删除这张"));

            var saved = await (await site.PostBack(url, page, ("txtContent", "one"), ("txtTag", "t2"), ("delete", "rbtdelete2"), ("verify", "rbtVerity1"), ("btnSubmit", "保存"))).Content.ReadAsStringAsync();
            Assert.Contains("修改成功", saved);
            Assert.Equal(1L, Site.Scalar("select count(*) from dd_picture where Picture_ID=@i and Picture_Discription='one' and Picture_Tag='t2' and Picture_Verify=1 and Picture_Delete=0", ("@i", picture)));
        }

        [Fact]
        public async Task VideoEditRefusesEmptyContentAndSaves()
        {
            var id = Site.AddUser(Site.Unique("ve"));
            var video = Site.AddRow("insert into dd_video(User_ID,Video_Address,Video_Description,Video_Tag) values(@u,'http://v.example/1','old','t')", ("@u", id));
            var site = await Admin();
            var url = "/Admin/Admin_radio_edit.aspx?action=edit&video_id=" + video + "&user_name=ve";
            var page = await site.Get(url);
            Assert.Contains("http://v.example/1", page);
            var empty = await (await site.PostBack(url, page, ("txtContent", ""), ("txtTag", "t"), ("delete", "rbtdelete2"), ("verify", "rbtVerity2"), ("btnSubmit", "保存"))).Content.ReadAsStringAsync();
            Assert.Contains("内容不能为空", empty);
            Assert.Equal("old", Site.Scalar("select Video_Description from dd_video where Video_ID=@i", ("@i", video)));
            var saved = await (await site.PostBack(url, page, ("txtContent", "new"), ("txtTag", "t2"), ("delete", "rbtdelete1"), ("verify", "rbtVerity1"), ("btnSubmit", "保存"))).Content.ReadAsStringAsync();
            Assert.Contains("修改成功", saved);
            Assert.Equal(1L, Site.Scalar("select count(*) from dd_video where Video_ID=@i and Video_Description='new' and Video_Tag='t2' and Video_Delete=1 and Video_Verify=1", ("@i", video)));
        }
    }
}
