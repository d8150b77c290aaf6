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
	
		/// <summary>The id in the first link to page in the current page's list for the row that shows text.</summary>
		static string IdOf(Browser b, string text, string page)
		{
			var m = System.Text.RegularExpressions.Regex.Match(b.Html, System.Text.RegularExpressions.Regex.Escape(text) + @"<.*?" + page + @"\?id=([^""]+)""", System.Text.RegularExpressions.RegexOptions.Singleline);
			Assert.True(m.Success, text + " not listed with " + page);
			return m.Groups[1].Value;
		}

		[Fact]
		public void AdministratorsAreAddedOnceEditedAndTheLastSeniorIsKept()
		{
			var b = Admin(site);
			Assert.Contains("删除失败", b.Get("AboutAdmin/Admin/admin_admin_del.aspx?id=1"));
			b.Get("AboutAdmin/Admin/admin_admin_add.aspx");
			b.Post("Button1", "count", "chief", "word", "pw1", "email", "chief@example.com", "power", "1", "managelist$0", "admin");
			Assert.Contains("管理员添加成功", b.Html);
			Assert.Equal("admin", site.Sql("SELECT AdminChannel FROM Admin_Infor WHERE AdminName='chief'"));
			b.Get("AboutAdmin/Admin/admin_admin_add.aspx");
			Assert.Contains("此用户名已经存在", b.Post("Button1", "count", "chief", "word", "x", "email", "c@example.com"));
			b.Get("AboutAdmin/Admin/admin_admin.aspx");
			string id = IdOf(b, "chief", "admin_admin_edit.aspx");
			b.Get("AboutAdmin/Admin/admin_admin_edit.aspx?id=" + id);
			Assert.Contains("管理员编辑成功", b.Post("Button1", "email", "boss@example.com"));
			Assert.Equal("boss@example.com", site.Sql("SELECT AdminEmail FROM Admin_Infor WHERE id=@p0", id));
			Assert.Equal("6E6FDF956D04289354DCF1619E28FE77", site.Sql("SELECT AdminPass FROM Admin_Infor WHERE id=@p0", id));
			Assert.Equal("admin", site.Sql("SELECT AdminChannel FROM Admin_Infor WHERE id=@p0", id));
			Assert.Contains("删除成功", b.Get("AboutAdmin/Admin/admin_admin_del.aspx?id=" + id));
			Assert.DoesNotContain("chief", b.Get("AboutAdmin/Admin/admin_admin.aspx"));
		}

		[Fact]
		public void AdministratorChangesOwnPasswordOnlyWithTheOldOne()
		{
			var b = Admin(site);
			b.Get("AboutAdmin/Admin/admin_admin_passedit.aspx");
			Assert.Contains("旧密码输入错误", b.Post("Button1", "wordo", "nope", "wordn", "admin", "wordnr", "admin"));
			b.Get("AboutAdmin/Admin/admin_admin_passedit.aspx");
			Assert.Contains("密码修改成功", b.Post("Button1", "wordo", "admin", "wordn", "admin2", "wordnr", "admin2"));
			Assert.Equal("C84258E9C39059A89AB77D846DDAB909", site.Sql("SELECT AdminPass FROM Admin_Infor WHERE AdminName='admin'"));
			b.Get("AboutAdmin/Admin/admin_admin_passedit.aspx");
			b.Post("Button1", "wordo", "admin2", "wordn", "admin", "wordnr", "admin");
		}
	}
}
