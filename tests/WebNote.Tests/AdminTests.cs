using Xunit;

namespace WebNote.Tests
{
	[Collection("site")]
	public class AdminTests
	{
		readonly SiteFixture site;
		public AdminTests(SiteFixture site) { this.site = site; }

		/// <summary>A browser logged in as the first administrator.</summary>
		public static Browser Admin(SiteFixture site)
		{
			var b = new Browser(site);
			b.Get("AboutAdmin/login.aspx");
			string code = b.Captcha();
			b.Post("Button1", "username", "admin", "password", "admin", "check", code);
			Assert.EndsWith("/AboutAdmin/mainboard.aspx", b.Url);
			return b;
		}

		[Fact]
		public void AdminLogsInWithTheCaptchaDigitsAndSeesTheMenu()
		{
			var b = Admin(site);
			Assert.Contains("menu.aspx", b.Html);
			Assert.Contains("AdminType/admin_Type.aspx", b.Get("AboutAdmin/menu.aspx"));
			Assert.Equal("127.0.0.1", site.Sql("SELECT LastLoginIp FROM Admin_Infor WHERE AdminName='admin'"));
		}

		[Fact]
		public void WrongCaptchaIsRefusedWithAMessage()
		{
			var b = new Browser(site);
			b.Get("AboutAdmin/login.aspx");
			string code = b.Captcha();
			b.Post("Button1", "username", "admin", "password", "admin", "check", code == "0000" ? "1111" : "0000");
			Assert.Contains("验证码输入错误", b.Html);
		}
	}
}
