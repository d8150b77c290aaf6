/*
 * These end-to-end tests drive the admin pages through a Browser against the running site and
 * check the results with direct SQL through SiteFixture. All facts share one site and one
 * database, so each test deletes what it adds and restores what it changes, such as the admin
 * password. The Admin helper logs in by reading the captcha from the page, and most tests start
 * from it.
 */
using Xunit;

namespace WebNote.Tests
{
	/// <summary>
	/// Tests in one xUnit collection run one at a time, so they never use the shared fixture
	/// concurrently.
	/// </summary>
	[Collection("site")]
	public class AdminTests
	{
		readonly SiteFixture site;
		public AdminTests(SiteFixture site) { this.site = site; }

		/// <summary>A browser logged in as the first administrator, or as the one named.</summary>
		public static Browser Admin(SiteFixture site, string name = "admin", string password = "admin")
		{
			var b = new Browser(site);
			b.Get("AboutAdmin/login.aspx");
			string code = b.Captcha();
			b.Post("Button1", "username", name, "password", password, "check", code);
			// Landing on mainboard.aspx is the only success the helper accepts; any other page
			// fails the calling test.
			Assert.EndsWith("/AboutAdmin/mainboard.aspx", b.Url);
			return b;
		}

		[Fact]
		public void AdminLogsInWithTheCaptchaDigitsAndSeesTheMenu()
		{
			var b = Admin(site);
			Assert.Contains("menu.aspx", b.Html);
			Assert.Contains("AdminType/admin_Type.aspx", b.Get("AboutAdmin/menu.aspx"));
			// The login stores the caller's address, and requests from the test runner arrive from
			// 127.0.0.1.
			Assert.Equal("127.0.0.1", site.Sql("SELECT LastLoginIp FROM Admin_Infor WHERE AdminName='admin'"));
			var p = new Browser(site);
			// A second browser sends a Via header, and its login must still reach the main board.
			p.client.DefaultRequestHeaders.Add("Via", "1.1 proxy");
			p.Get("AboutAdmin/login.aspx");
			p.Post("Button1", "username", "admin", "password", "admin", "check", p.Captcha());
			Assert.EndsWith("/AboutAdmin/mainboard.aspx", p.Url);
		}

		[Fact]
		public void WrongCaptchaIsRefusedWithAMessage()
		{
			var b = new Browser(site);
			b.Get("AboutAdmin/login.aspx");
			string code = b.Captcha();
			// Picks a code that surely differs from the real one: "1111" when the page shows
			// "0000", otherwise "0000".
			b.Post("Button1", "username", "admin", "password", "admin", "check", code == "0000" ? "1111" : "0000");
			Assert.Contains("验证码输入错误", b.Html);
			code = b.Captcha();
			// A fresh code with a wrong password leaves the browser on the login page.
			b.Post("Button1", "username", "admin", "password", "wrong", "check", code);
			Assert.EndsWith("/AboutAdmin/login.aspx", b.Url);
			// Posting that same code again is refused as a wrong captcha, so each code is good for
			// one attempt only.
			Assert.Contains("验证码输入错误", b.Post("Button1", "username", "admin", "password", "admin", "check", code));
			var n = new Browser(site);
			n.Get("AboutAdmin/login.aspx");
			// An empty captcha on a new session is refused as well.
			Assert.Contains("验证码输入错误", n.Post("Button1", "username", "admin", "password", "admin", "check", ""));
		}
	
		/// <summary>The id in the first link to page in the current page's list for the row that shows text.</summary>
		static string IdOf(Browser b, string text, string page)
		{
			// Singleline lets .*? run across lines from the text to the nearest following link,
			// and the group takes the id up to the closing quote. For example, chief</td><td><a
			// href="admin_admin_edit.aspx?id=3"> gives 3.
			var m = System.Text.RegularExpressions.Regex.Match(b.Html, System.Text.RegularExpressions.Regex.Escape(text) + @"<.*?" + page + @"\?id=([^""]+)""", System.Text.RegularExpressions.RegexOptions.Singleline);
			Assert.True(m.Success, text + " not listed with " + page);
			return m.Groups[1].Value;
		}

		[Fact]
		public void AdministratorsAreAddedOnceEditedAndTheLastSeniorIsKept()
		{
			var b = Admin(site);
			b.Get("AboutAdmin/Admin/admin_admin_del.aspx?id=1");
			// At this point the first administrator is the only senior one, so deleting it must
			// fail.
			Assert.Contains("删除失败", b.Post("ButtonDel"));
			b.Get("AboutAdmin/Admin/admin_admin_add.aspx");
			// Ticking the first channel box posts its value, so the new row's AdminChannel must be
			// exactly "admin".
			b.Post("Button1", "count", "chief", "word", "pw1", "email", "chief@example.com", "power", "1", "managelist$0", "admin");
			Assert.Contains("管理员添加成功", b.Html);
			Assert.Equal("admin", site.Sql("SELECT AdminChannel FROM Admin_Infor WHERE AdminName='chief'"));
			b.Get("AboutAdmin/Admin/admin_admin_add.aspx");
			Assert.Contains("此用户名已经存在", b.Post("Button1", "count", "chief", "word", "x", "email", "c@example.com"));
			b.Get("AboutAdmin/Admin/admin_admin.aspx");
			string id = IdOf(b, "chief", "admin_admin_edit.aspx");
			// A channel whose code is a prefix of "admin" is added before the edit, and the stored
			// channel must still be exactly "admin" afterwards.
			site.Sql("INSERT INTO Admin_Channel VALUES ('ad', 'AD')");
			b.Get("AboutAdmin/Admin/admin_admin_edit.aspx?id=" + id);
			Assert.Contains("管理员编辑成功", b.Post("Button1", "email", "boss@example.com"));
			Assert.Equal("boss@example.com", site.Sql("SELECT AdminEmail FROM Admin_Infor WHERE id=@p0", id));
			// The edit posted no password field, yet the stored value must equal this fixed hash.
			Assert.Equal("6E6FDF956D215A0BE0C45E059E28FE77", site.Sql("SELECT AdminPass FROM Admin_Infor WHERE id=@p0", id));
			Assert.Equal("admin", site.Sql("SELECT AdminChannel FROM Admin_Infor WHERE id=@p0", id));
			b.Get("AboutAdmin/Admin/admin_admin_add.aspx");
			b.Post("Button1", "count", "clerk", "word", "pw2", "email", "k@example.com");
			b.Get("AboutAdmin/Admin/admin_admin.aspx");
			string clerk = IdOf(b, "clerk", "admin_admin_edit.aspx");
			// clerk was added without a power field and is sent back to the login page from the
			// delete page, while the first administrator may delete.
			var k = Admin(site, "clerk", "pw2");
			k.Get("AboutAdmin/Admin/admin_admin_del.aspx?id=" + id);
			Assert.EndsWith("/AboutAdmin/login.aspx", k.Url);
			b.Get("AboutAdmin/Admin/admin_admin_del.aspx?id=" + id);
			Assert.Contains("删除成功", b.Post("ButtonDel"));
			Assert.DoesNotContain("chief", b.Get("AboutAdmin/Admin/admin_admin.aspx"));
			b.Get("AboutAdmin/Admin/admin_admin_del.aspx?id=" + clerk);
			Assert.Contains("删除成功", b.Post("ButtonDel"));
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
			// The old password is restored so that Admin(site) keeps working in the other tests.
			b.Post("Button1", "wordo", "admin2", "wordn", "admin", "wordnr", "admin");
			var n = new Browser(site);
			n.Get("AboutAdmin/Admin/admin_admin_passedit.aspx");
			// Without a login session, the page redirects to the login page.
			Assert.EndsWith("/AboutAdmin/login.aspx", n.Url);
		}
	
		/// <summary>List, add (a taken name refused), edit and delete on a code table's pages.</summary>
		void CodeTableJob(string dir, string page, string field, string what)
		{
			var b = Admin(site);
			string name = what + "-A";
			b.Get(dir + page + "_add.aspx");
			Assert.Contains("添加成功", b.Post("Button1", field + "Code", "01", field + "Name", name, field + "Fastcode", "ua"));
			b.Get(dir + page + "_add.aspx");
			// The second add reuses the name with a different code. Only the name is checked, so
			// the add is refused.
			Assert.Contains("已经存在", b.Post("Button1", field + "Code", "02", field + "Name", name, field + "Fastcode", "x"));
			b.Get(dir + page + ".aspx");
			string id = IdOf(b, name, page + "_edit.aspx");
			// The fastcode was posted as "ua" and must be listed as "UA".
			Assert.Contains("UA", b.Html);
			b.Get(dir + page + "_edit.aspx?id=" + id);
			Assert.Contains("修改成功", b.Post("Button1", field + "Name", what + "-B", field + "Fastcode", "ub"));
			Assert.Contains(what + "-B", b.Get(dir + page + ".aspx"));
			b.Get(dir + page + "_del.aspx?id=" + id);
			// Opening the delete page must not delete anything, so the row stays until ButtonDel
			// is posted. field is the table name, and COUNT comes back as a long, hence 1L.
			Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM " + field + " WHERE id=@p0", id));
			Assert.Contains("删除成功", b.Post("ButtonDel"));
			Assert.DoesNotContain(what + "-B", b.Get(dir + page + ".aspx"));
		}

		[Fact]
		public void FileTypesAreListedAddedOnceEditedAndDeleted()
		{
			CodeTableJob("AboutAdmin/AdminType/", "admin_Type", "tType", "type");
		}

		[Fact]
		public void PrioritiesAreListedAddedOnceEditedAndDeleted()
		{
			CodeTableJob("AboutAdmin/Adminpriority/", "admin_Priority", "tPriority", "prio");
		}

		[Fact]
		public void DepartmentsAreListedEditedAndDeleted()
		{
			var b = Admin(site);
			// The department is inserted directly, because this test covers only listing, editing
			// and deleting.
			site.Sql("INSERT INTO tDepart (tCode, tName, tFastcode) VALUES ('09', 'dept-A', 'DA')");
			b.Get("AboutAdmin/AdminDepart/admin_Depart.aspx");
			string id = IdOf(b, "dept-A", "admin_Depart_edit.aspx");
			b.Get("AboutAdmin/AdminDepart/admin_Depart_edit.aspx?id=" + id);
			Assert.Contains("部门修改成功", b.Post("Button1", "tDepartName", "dept-B", "tDepartFastcode", "db"));
			// The posted "db" must be listed as "DB".
			Assert.Contains("DB", b.Get("AboutAdmin/AdminDepart/admin_Depart.aspx"));
			b.Get("AboutAdmin/AdminDepart/admin_Depart_del.aspx?id=" + id);
			Assert.Contains("删除成功", b.Post("ButtonDel"));
			Assert.DoesNotContain("dept-B", b.Get("AboutAdmin/AdminDepart/admin_Depart.aspx"));
		}

		[Fact]
		public void BroadcastsAreAddedWithEditorContentListedEditedAndDeleted()
		{
			var b = Admin(site);
			// Gives the posted tType value "notice" a matching type row.
			site.Sql("INSERT INTO tType (tCode, tName, tFastcode) VALUES ('77', 'notice', 'N')");
			b.Get("AboutAdmin/AdminBroadcast/admin_Broadcast_add.aspx");
			Assert.Contains("公告发布成功", b.Post("Button1", "tTitle", "bc-title", "tContent", "<p>Hello <b>all</b></p>", "tType", "notice"));
			// The editor's HTML content must be stored exactly as posted.
			Assert.Equal("<p>Hello <b>all</b></p>", site.Sql("SELECT tContent FROM tBroadcast WHERE tTitle='bc-title'"));
			b.Get("AboutAdmin/AdminBroadcast/admin_Broadcast.aspx");
			string id = IdOf(b, "bc-title", "admin_Broadcast_edit.aspx");
			b.Get("AboutAdmin/AdminBroadcast/admin_Broadcast_edit.aspx?id=" + id);
			// On the edit page, the stored HTML appears encoded inside the editor's textarea.
			Assert.Contains("&lt;b&gt;all", b.Html);
			Assert.Contains("编辑成功", b.Post("Button1", "tTitle", "bc-new", "tContent", "<i>changed</i>"));
			Assert.Equal("<i>changed</i>", site.Sql("SELECT tContent FROM tBroadcast WHERE id=@p0", id));
			b.Get("AboutAdmin/AdminBroadcast/admin_Broadcast_del.aspx?id=" + id);
			Assert.Contains("删除成功", b.Post("ButtonDel"));
			Assert.DoesNotContain("bc-new", b.Get("AboutAdmin/AdminBroadcast/admin_Broadcast.aspx"));
		}

		[Fact]
		public void UsersAreAddedOnceEditedKeepingThePasswordAndDeleted()
		{
			var b = Admin(site);
			b.Get("AboutAdmin/AdminUser/admin_User_add.aspx");
			Assert.Contains("操作员添加成功", b.Post("Button1", "tUserName", "uadm", "tPassword", "pw1", "tUserEmail", "u@example.com", "tMobile", "123", "tDepart", "技术部"));
			// The stored password is a 16-character value, not the posted text.
			Assert.Equal("6D215A0BE0C45E05", site.Sql("SELECT tPassword FROM tUser WHERE tUserName='uadm'"));
			b.Get("AboutAdmin/AdminUser/admin_User_add.aspx");
			Assert.Contains("此操作员姓名已经存在", b.Post("Button1", "tUserName", "uadm", "tPassword", "x", "tUserEmail", "x@example.com", "tMobile", "1"));
			b.Get("AboutAdmin/AdminUser/admin_User.aspx");
			string id = IdOf(b, "uadm", "admin_User_edit.aspx");
			b.Get("AboutAdmin/AdminUser/admin_User_edit.aspx?id=" + id);
			Assert.Contains("操作员编辑成功", b.Post("Button1", "tMobile", "456", "rblIsValid", "0"));
			// The edit posted no password, so the stored value must be unchanged.
			Assert.Equal("6D215A0BE0C45E05", site.Sql("SELECT tPassword FROM tUser WHERE id=@p0", id));
			// Mobile and validity change while the department is kept; the three are read back as
			// one joined string.
			Assert.Equal("456|技术部|0", site.Sql("SELECT tMobile||'|'||tDepart||'|'||nIsValid FROM tUser WHERE id=@p0", id));
			b.Get("AboutAdmin/AdminUser/admin_User_del.aspx?id=" + id);
			Assert.Contains("删除成功", b.Post("ButtonDel"));
			Assert.DoesNotContain("uadm", b.Get("AboutAdmin/AdminUser/admin_User.aspx"));
		}

		[Fact]
		public void MailGroupsAreAddedWithMembersEditedAndDeleted()
		{
			var b = Admin(site);
			// Three valid users with empty passwords give the group form known checkboxes.
			site.Sql("INSERT INTO tUser (tUserName, tPassword, nIsValid) VALUES ('gm', '', 1), ('gm1', '', 1), ('gm2', '', 1)");
			b.Get("AboutAdmin/AdminGroup/admin_Group_add.aspx");
			// The page generates the checkbox names, so each box is found by its value.
			string gm1 = System.Text.RegularExpressions.Regex.Match(b.Html, @"name=""([^""]+)"" value=""gm1""").Groups[1].Value;
			string gm2 = System.Text.RegularExpressions.Regex.Match(b.Html, @"name=""([^""]+)"" value=""gm2""").Groups[1].Value;
			// The group name contains & so that its encoding in links and forms gets exercised.
			Assert.Contains("邮件组添加成功", b.Post("btnOK", "txtGroupName", "R&D team", gm1, "gm1"));
			Assert.Contains("team", b.Get("AboutAdmin/AdminGroup/admin_Group.aspx"));
			// The group name serves as the id: it is URL-encoded in the link and HTML-encoded in
			// the page.
			Assert.Contains("R&amp;D team", b.Get("AboutAdmin/AdminGroup/admin_Group_edit.aspx?id=R%26D+team"));
			Assert.Contains("邮件组更新成功", b.Post("btnOK", gm2, "gm2"));
			// Only gm2 was posted, yet both members are expected, in this order.
			Assert.Equal("gm1,gm2", site.Sql("SELECT group_concat(tUserName) FROM tGroup WHERE tGroupName='R&D team'"));
			b.Get("AboutAdmin/AdminGroup/admin_Group_del.aspx?id=R%26D+team");
			Assert.Contains("删除成功", b.Post("ButtonDel"));
			Assert.DoesNotContain("team", b.Get("AboutAdmin/AdminGroup/admin_Group.aspx"));
		}
	}
}
