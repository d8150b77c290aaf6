using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace WebNote.Tests
{
	[Collection("site")]
	public class UserTests
	{
		readonly SiteFixture site;
		public UserTests(SiteFixture site) { this.site = site; }

		/// <summary>The 16 middle characters of the password's MD5, as the user pages store it.</summary>
		static string Hash(string password)
		{
			byte[] md5 = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(password));
			return BitConverter.ToString(md5).Replace("-", "").Substring(8, 16);
		}

		void AddUser(string name, int valid = 1)
		{
			site.Sql("INSERT INTO tUser (tUserName, tPassword, tDepart, nIsValid) VALUES (@p0, @p1, '技术部', @p2)", name, Hash("pw"), valid);
		}

		Browser Login(string name, string password = "pw")
		{
			var b = new Browser(site);
			b.Get("WebSource/Note/login.aspx");
			b.Post("LoginHavier", "username", name, "password", password);
			return b;
		}

		/// <summary>A note from sender to the recipients, as the rows a note-creating page would write; returns its task number.</summary>
		long Note(string sender, string title, string priority, string date, params string[] to)
		{
			long task = (long)site.Sql("INSERT INTO tTask (tAddresser, tTitle, tDescribe, tType, tPriority, dOpenDate, dUpdtDate, nStatus) VALUES (@p0, @p1, '<p>text of ' || @p1 || '</p>', 'memo', @p2, @p3, @p3, 6); SELECT last_insert_rowid();",
				sender, title, priority, date);
			site.Sql("INSERT INTO tTaskLog (iTaskNo, tUserName, nAct, tNote, tAddressee, dDate) VALUES (@p0, @p1, 6, 'new', @p2, @p3)", task, sender, string.Join(",", to) + ",", date);
			foreach (string name in to)
				site.Sql("INSERT INTO tTaskUser (iTaskNo, tAddressee, nStatus, dUpdtDate) VALUES (@p0, @p1, 1, @p2)", task, name, date);
			return task;
		}

		[Fact]
		public void UserLogsInAndSeesTheNewNoteCountOrLandsOnLogineWithABadPassword()
		{
			AddUser("ulogin"); AddUser("usender"); AddUser("uoff", 0);
			Note("usender", "hello", "", "2026-01-05 10:00:00", "ulogin");
			var b = Login("ulogin");
			Assert.EndsWith("/WebSource/Note/Broadcast_Query.aspx", b.Url);
			Assert.Contains("<B>1</B>条新的短消息", b.Html);
			Assert.EndsWith("/WebSource/Note/logine.aspx", Login("ulogin", "wrong").Url);
			Assert.Contains("用户名或密码错误", Login("uoff").Html);
		}

		[Fact]
		public void PasswordChangeNeedsTheOldPasswordAndLogoutEndsTheSession()
		{
			AddUser("upass");
			var b = Login("upass");
			b.Get("WebSource/Note/user_Passupdt.aspx");
			Assert.Contains("旧密码输入错误", b.Post("ButtonPass", "oldpass", "bad", "newpass", "pw2", "newpass1", "pw2"));
			b.Get("WebSource/Note/user_Passupdt.aspx");
			Assert.Contains("密码修改成功", b.Post("ButtonPass", "oldpass", "pw", "newpass", "pw2", "newpass1", "pw2"));
			Assert.Equal(Hash("pw2"), site.Sql("SELECT tPassword FROM tUser WHERE tUserName='upass'"));
			b.Get("WebSource/Note/logout.aspx");
			b.Get("WebSource/Note/user_Notes.aspx");
			Assert.EndsWith("/WebSource/Note/login.aspx", b.Url);
		}
	
		[Fact]
		public void BroadcastBoardFiltersByTypePagesAndShowsDetail()
		{
			AddUser("uboard");
			site.Sql("INSERT INTO tType (tCode, tName, tFastcode) VALUES ('81', 'rare', 'R')");
			for (int i = 0; i < 11; i++)
				site.Sql("INSERT INTO tBroadcast (tTitle, tContent, tType, tAddresser, dOpenDate, dUpdtDate) VALUES (@p0, '<b>body</b>', 'common', 'admin', '2026-02-01', @p1)", "bcast" + i, "2026-02-01 10:" + (10 + i));
			long id = (long)site.Sql("INSERT INTO tBroadcast (tTitle, tContent, tType, tAddresser, dOpenDate, dUpdtDate) VALUES ('only-rare', '<b>rare body</b>', 'rare', 'admin', '2026-02-02', '2000-01-01'); SELECT last_insert_rowid();");
			var b = Login("uboard");
			Assert.Contains("bcast10", b.Html);
			Assert.DoesNotContain("only-rare", b.Html);
			b.Post(null, "__EVENTTARGET", Regex.Match(b.Html, @"__doPostBack\(&#39;([^&]+)&#39;[^>]*>下一页").Groups[1].Value);
			Assert.Contains("only-rare", b.Html);
			b.Get("WebSource/Note/Broadcast_Query.aspx");
			b.Post(null, "__EVENTTARGET", "chkType", "chkType", "on");
			b.Post("ButtonOK", "tType", "rare");
			Assert.Contains("only-rare", b.Html);
			Assert.DoesNotContain("bcast", b.Html);
			b.Get("WebSource/Note/Broadcast_Detail.aspx?id=" + id);
			Assert.Contains("&lt;b&gt;rare body&lt;/b&gt;", b.Html);
		}
	}
}
