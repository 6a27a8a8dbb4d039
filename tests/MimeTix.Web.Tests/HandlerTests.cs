using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace MimeTix.Web.Tests
{
    /// <summary>
    /// 会员的处理程序：登录退出、音乐、意见反馈、头像
    /// </summary>
    public class HandlerTests
    {
        [Fact]
        public async Task SignInKeepsCookieOnlyWhenRememberedAndSignOutClearsIt()
        {
            var site = new Site();
            Assert.Equal("1", await site.SignIn(7, "ann", "true"));
            var login = site.Cookies.GetCookies(new Uri(Site.Url))["login"];
            Assert.NotNull(login);
            Assert.Contains("user_ID_org=7", login.Value);
            Assert.Contains("user_ID=8F14E45FCEEA167A5A36DEDD4BEA2543", login.Value); // MD5("7")
            Assert.True(login.Expires > DateTime.Now.AddDays(6));

            Assert.Equal("1", await site.Get("/ashx/Dd_userExit.ashx?type=exit"));
            Assert.True(string.IsNullOrEmpty(site.Cookies.GetCookies(new Uri(Site.Url))["login"]?.Value));

            var other = new Site();
            Assert.Equal("1", await other.SignIn(8, "bob", "false"));
            Assert.Null(other.Cookies.GetCookies(new Uri(Site.Url))["login"]);
        }

        [Fact]
        public async Task MusicPostIsStoredWithArtistInItsAddress()
        {
            var tag = Site.Unique("tag");
            var site = new Site();
            await site.SignIn(11, "kim");
            var answer = await site.Post("/ashx/Dd_music.ashx", ("Music_Address", "http://music.example/a.mp3"), ("artist", "bob"),
                ("Music_Description", "a song"), ("Music_Tag", tag), ("Music_Originld", "11"));
            Assert.Equal("添加成功", answer);
            Assert.Equal("http://music.example/a.mp3&artist=bob&extra=", Site.Scalar("select Music_Address from dd_music where Music_Tag=@t and User_ID=11 and Music_Delete=0 and Music_Order=2", ("@t", tag)));
        }

        [Fact]
        public async Task FeedbackIsStoredAndWithoutUserAnswersMinusOne()
        {
            var content = Site.Unique("idea");
            var site = new Site();
            await site.SignIn(12, "lea");
            Assert.Equal("1", await site.Post("/ashx/Dd_suggest.ashx", ("url", content)));
            Assert.Equal(12, Convert.ToInt32(Site.Scalar("select User_ID from dd_suggest where Suggest_Content=@c and Suggest_Delete=0", ("@c", content))));

            var lost = Site.Unique("idea");
            Assert.Equal("-1", await new Site().Post("/ashx/Dd_suggest.ashx", ("url", lost)));
            Assert.Equal(0L, Site.Scalar("select count(*) from dd_suggest where Suggest_Content=@c", ("@c", lost)));
        }

        [Fact]
        public async Task HeadPhotoOfKnownUserAndEmptyForUnknown()
        {
            var id = Site.AddUser(Site.Unique("blog"), "/UpLoadImage/head/ann.png");
            var site = new Site();
            Assert.Equal("/UpLoadImage/head/ann.png", await site.Get("/ashx/Dd_image_deal.ashx?type=user_image&user_ID=" + id));
            Assert.Equal("", await site.Get("/ashx/Dd_image_deal.ashx?type=user_image&user_ID=999999"));
        }
    }
}
