/*
 * End-to-end tests of the note pages for ordinary users, run against the shared site. The helpers
 * seed the database directly. AddUser writes a user whose password is "pw" in its stored hash
 * form, and Note writes a task, its log row and one recipient row per addressee. Login posts the
 * login form and returns the Browser that holds that session. The site and its database are shared
 * by the whole collection, so each test uses user names and titles of its own.
 */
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
			// BitConverter gives upper-case hex pairs joined by dashes. Removing the dashes leaves
			// 32 characters, and characters 8 through 23 are kept.
			byte[] md5 = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(password));
			return BitConverter.ToString(md5).Replace("-", "").Substring(8, 16);
		}

		void AddUser(string name, int valid = 1)
		{
			// Passing nIsValid 0 gives an account that the login test expects to be refused.
			site.Sql("INSERT INTO tUser (tUserName, tPassword, tDepart, nIsValid) VALUES (@p0, @p1, '技术部', @p2)", name, Hash("pw"), valid);
		}

		Browser Login(string name, string password = "pw")
		{
			var b = new Browser(site);
			b.Get("WebSource/Note/login.aspx");
			// After the post, b.Url is the page the login redirected to, and b.Html is that page's
			// content.
			b.Post("LoginHavier", "username", name, "password", password);
			return b;
		}

		/// <summary>A note from sender to the recipients, as the rows a note-creating page would write; returns its task number.</summary>
		long Note(string sender, string title, string priority, string date, params string[] to)
		{
			// The description is built in SQL from the title, so "hello" gets <p>text of
			// hello</p>, which the query test searches for. The trailing SELECT makes the call
			// return the new task's id.
			long task = (long)site.Sql("INSERT INTO tTask (tAddresser, tTitle, tDescribe, tType, tPriority, dOpenDate, dUpdtDate, nStatus) VALUES (@p0, @p1, '<p>text of ' || @p1 || '</p>', 'memo', @p2, @p3, @p3, 6); SELECT last_insert_rowid();",
				sender, title, priority, date);
			// The addressee list ends in a comma: ("a", "b") gives "a,b,".
			site.Sql("INSERT INTO tTaskLog (iTaskNo, tUserName, nAct, tNote, tAddressee, dDate) VALUES (@p0, @p1, 6, 'new', @p2, @p3)", task, sender, string.Join(",", to) + ",", date);
			// Each recipient row starts at status 1. The detail test expects it to become 2 once
			// the recipient opens the note.
			foreach (string name in to)
				site.Sql("INSERT INTO tTaskUser (iTaskNo, tAddressee, nStatus, dUpdtDate) VALUES (@p0, @p1, 1, @p2)", task, name, date);
			return task;
		}

		[Fact]
		public void UserLogsInAndSeesTheNewNoteCountOrLandsOnLogineWithABadPassword()
		{
			// The name with a quote in it checks that such a name still logs in.
			AddUser("ulogin"); AddUser("usender"); AddUser("uoff", 0); AddUser("o'neil");
			Note("usender", "hello", "", "2026-01-05 10:00:00", "ulogin");
			var b = Login("ulogin");
			Assert.EndsWith("/WebSource/Note/Broadcast_Query.aspx", b.Url);
			Assert.Contains("<B>1</B>条新的短消息", b.Html);
			// A wrong password lands on logine.aspx, while a disabled account gets an error
			// message on the page.
			Assert.EndsWith("/WebSource/Note/logine.aspx", Login("ulogin", "wrong").Url);
			Assert.Contains("用户名或密码错误", Login("uoff").Html);
			Assert.EndsWith("/WebSource/Note/Broadcast_Query.aspx", Login("o'neil").Url);
		}

		[Fact]
		public void PasswordChangeNeedsTheOldPasswordAndLogoutEndsTheSession()
		{
			AddUser("upass");
			var b = Login("upass");
			b.Get("WebSource/Note/user_Passupdt.aspx");
			Assert.Contains("旧密码输入错误", b.Post("ButtonPass", "oldpass", "bad", "newpass", "pw2", "newpass1", "pw2"));
			// The form is fetched again so that the second post starts from a fresh page.
			b.Get("WebSource/Note/user_Passupdt.aspx");
			Assert.Contains("密码修改成功", b.Post("ButtonPass", "oldpass", "pw", "newpass", "pw2", "newpass1", "pw2"));
			// The stored value must equal the same middle slice of the new password's MD5.
			Assert.Equal(Hash("pw2"), site.Sql("SELECT tPassword FROM tUser WHERE tUserName='upass'"));
			b.Get("WebSource/Note/logout.aspx");
			// After logout, this page must redirect to login.
			b.Get("WebSource/Note/user_Notes.aspx");
			Assert.EndsWith("/WebSource/Note/login.aspx", b.Url);
		}
	
		[Fact]
		public void BroadcastBoardFiltersByTypePagesAndShowsDetail()
		{
			AddUser("uboard");
			site.Sql("INSERT INTO tType (tCode, tName, tFastcode) VALUES ('81', 'rare', 'R')");
			// Eleven broadcasts with update times from 10:10 to 10:20, so bcast10 is the newest.
			for (int i = 0; i < 11; i++)
				site.Sql("INSERT INTO tBroadcast (tTitle, tContent, tType, tAddresser, dOpenDate, dUpdtDate) VALUES (@p0, '<b>body</b>', 'common', 'admin', '2026-02-01', @p1)", "bcast" + i, "2026-02-01 10:" + (10 + i));
			// The rare broadcast has the oldest update time, so it sorts last and only appears on
			// the second page.
			long id = (long)site.Sql("INSERT INTO tBroadcast (tTitle, tContent, tType, tAddresser, dOpenDate, dUpdtDate) VALUES ('only-rare', '<b>rare body</b>', 'rare', 'admin', '2026-02-02', '2000-01-01'); SELECT last_insert_rowid();");
			var b = Login("uboard");
			Assert.Contains("bcast10", b.Html);
			Assert.DoesNotContain("only-rare", b.Html);
			b.NextPage();
			Assert.Contains("only-rare", b.Html);
			// A null button with __EVENTTARGET imitates the checkbox's own postback, and chkType
			// is posted ticked.
			b.Post(null, "__EVENTTARGET", "chkType", "chkType", "on");
			b.Post("ButtonOK", "tType", "rare");
			Assert.Contains("only-rare", b.Html);
			Assert.DoesNotContain("bcast", b.Html);
			b.Get("WebSource/Note/Broadcast_Detail.aspx?id=" + id);
			// The broadcast content must be shown HTML-encoded.
			Assert.Contains("&lt;b&gt;rare body&lt;/b&gt;", b.Html);
		}
	
		[Fact]
		public void ReceivedNotesSortByPriorityOrByDateAndPageAndSentNotesListTheirRecipients()
		{
			AddUser("urecv"); AddUser("usend2");
			// The default list must put the priority-1 note ahead of the priority-5 one, even
			// though the priority-1 note is older.
			site.Sql("INSERT INTO tPriority (tCode, tName, tFastcode) VALUES ('1', 'urgent', 'U'), ('5', 'low', 'L')");
			Note("usend2", "low-new", "low", "2026-03-02 09:00:00", "urecv");
			Note("usend2", "urgent-old", "urgent", "2026-03-01 09:00:00", "urecv");
			Note("usend2", "urgent-oldest", "urgent", "2025-12-01 09:00:00", "urecv");
			// Nine fillers dated in January bring the total to twelve notes, which is more than
			// one page.
			for (int i = 0; i < 9; i++)
				Note("usend2", "filler" + i, "low", "2026-01-01 09:0" + i + ":00", "urecv");
			var b = Login("urecv");
			b.Get("WebSource/Note/user_Notes.aspx");
			Assert.True(b.Html.IndexOf("urgent-old") < b.Html.IndexOf("low-new"));
			Assert.Contains("usend2/6", b.Html);
			// In date order, newest first, the order is low-new, urgent-old, filler8 down to
			// filler0, then urgent-oldest. That makes filler0 eleventh, off the first page.
			b.Post("ButtonSort");
			Assert.True(b.Html.IndexOf("low-new") < b.Html.IndexOf("urgent-old"));
			Assert.DoesNotContain("filler0", b.Html);
			b.NextPage();
			Assert.Contains("urgent-oldest", b.Html);
			// Fetching the page again goes back to priority order, where both urgent notes come
			// first and filler0 falls onto the second page.
			b.Get("WebSource/Note/user_Notes.aspx");
			b.NextPage();
			Assert.Contains("filler0", b.Html);
			var s = Login("usend2");
			s.Get("WebSource/Note/My_Notes.aspx");
			// The sent list shows each recipient with its recipient-row status, followed by a
			// comma.
			Assert.Contains("urecv/1,", s.Html);
			Assert.Contains("Note_Close.aspx?id=", s.Html);
		}

		[Fact]
		public void NoteDetailMarksItReadShowsTheLogAndLetsTheSenderArchive()
		{
			AddUser("udet1"); AddUser("udet2"); AddUser("udet3");
			long task = Note("udet1", "detail-<i>me</i>", "", "2026-04-01 09:00:00", "udet2");
			var x = Login("udet3");
			// A user who is neither sender nor recipient is sent to login, and so is a request for
			// a nonexistent id.
			x.Get("WebSource/Note/Note_Detail.aspx?id=" + task);
			Assert.EndsWith("/WebSource/Note/login.aspx", x.Url);
			x.Get("WebSource/Note/Note_Detail.aspx?id=0");
			Assert.EndsWith("/WebSource/Note/login.aspx", x.Url);
			var r = Login("udet2");
			r.Get("WebSource/Note/Note_Detail.aspx?id=" + task);
			Assert.Contains("detail-&lt;i&gt;me", r.Html);
			Assert.Contains("udet2,", r.Html);
			Assert.Contains("2已阅", r.Html);
			// The close button is not rendered for a recipient.
			Assert.DoesNotContain("cmdClose", r.Html);
			// Opening the note moves the recipient row from status 1 to 2.
			Assert.Equal(2L, site.Sql("SELECT nStatus FROM tTaskUser WHERE iTaskNo=@p0", task));
			var s = Login("udet1");
			s.Get("WebSource/Note/Note_Detail.aspx?id=" + task);
			Assert.Contains("6新建", s.Html);
			s.Post("cmdClose");
			Assert.EndsWith("/My_Notes.aspx", s.Url);
			// Closing sets the task status to 9.
			Assert.Equal(9L, site.Sql("SELECT nStatus FROM tTask WHERE iTaskNo=@p0", task));
		}

		[Fact]
		public void ReplyGoesToTheSenderAsUnread()
		{
			AddUser("urep1"); AddUser("urep2"); AddUser("urep3");
			long task = Note("urep1", "reply-<i>me</i>", "", "2026-04-02 09:00:00", "urep2");
			var x = Login("urep3");
			x.Get("WebSource/Note/Note_Reply.aspx?id=" + task);
			Assert.EndsWith("/WebSource/Note/login.aspx", x.Url);
			// some 700 characters, so that the page's posts pass nginx's in-memory body buffer
			site.Sql("UPDATE tTask SET tDescribe=@p0 WHERE iTaskNo=@p1", "<p>" + string.Concat(System.Linq.Enumerable.Repeat("请尽快回复这条任务。", 70)) + "</p>", task);
			var r = Login("urep2");
			r.Get("WebSource/Note/Note_Reply.aspx?id=" + task);
			Assert.Contains("reply-&lt;i&gt;me", r.Html);
			Assert.Contains("value=\"urep1,\"", r.Html);
			// Posting without reply text must be refused.
			r.Post("ButtonOK");
			Assert.Contains("内容不能为空", r.Html);
			r.Post("ButtonOK", "tNote", "done it");
			Assert.EndsWith("/user_Notes.aspx", r.Url);
			// The reply's log entry shows on the list page that the reply redirects to.
			Assert.Contains("3回复", r.Html);
			var s = Login("urep1");
			// The sender now counts the reply as one new message.
			Assert.Contains("<B>1</B>条新的短消息", s.Html);
			Assert.Contains("3回复", s.Get("WebSource/Note/Note_Detail.aspx?id=" + task));
			Assert.Contains("done it", s.Html);
		}

		[Fact]
		public void ModifyChangesTheNoteButANonSenderMayNotDropRecipients()
		{
			AddUser("umod1"); AddUser("umod2"); AddUser("umod3"); AddUser("umod4");
			site.Sql("INSERT INTO tType (tCode, tName, tFastcode) VALUES ('91', 'modtype', 'M')");
			long task = Note("umod1", "mod-me", "", "2026-04-03 09:00:00", "umod2", "umod3");
			var z = Login("umod4");
			z.Get("WebSource/Note/Note_Modify.aspx?id=" + task);
			Assert.EndsWith("/WebSource/Note/login.aspx", z.Url);
			var o = Login("umod2");
			o.Get("WebSource/Note/Note_Modify.aspx?id=" + task);
			// A recipient who removes umod3 from the list is refused.
			o.Post("ButtonOK", "tAddressee", "umod2,", "tNote", "drop");
			Assert.Contains("非发件人不能删除收件人", o.Html);
			var s = Login("umod1");
			s.Get("WebSource/Note/Note_Modify.aspx?id=" + task);
			Assert.Contains("value=\"umod2,umod3,\"", s.Html);
			// In one post, the sender swaps umod3 for umod4 and changes the title, text and type.
			s.Post("ButtonOK", "tAddressee", "umod2,umod4,", "tTitle", "mod-new", "tDescribe", "<p>new text</p>", "tType", "modtype", "tNote", "why");
			Assert.EndsWith("/My_Notes.aspx", s.Url);
			Assert.Equal("mod-new|<p>new text</p>|modtype", site.Sql("SELECT tTitle||'|'||tDescribe||'|'||tType FROM tTask WHERE iTaskNo=@p0", task));
			// Both recipients in the new list show status 1.
			Assert.Contains("umod2/1,umod4/1,", s.Html);
		}

		[Fact]
		public void NoteCloseArchivesWithTheNoteText()
		{
			AddUser("uclose"); AddUser("uclose2");
			long task = Note("uclose", "close-me", "", "2026-04-04 09:00:00", "urecv");
			var z = Login("uclose2");
			z.Get("WebSource/Note/Note_Close.aspx?id=" + task);
			// Anyone other than the sender is sent to login.
			Assert.EndsWith("/WebSource/Note/login.aspx", z.Url);
			var s = Login("uclose");
			s.Get("WebSource/Note/Note_Close.aspx?id=" + task);
			Assert.Contains("value=\"文件归档\"", s.Html);
			s.Post("ButtonOK", "tNote", "all finished");
			Assert.EndsWith("/My_Notes.aspx", s.Url);
			// The archive log row, with action 9, carries the typed text.
			Assert.Equal("9|all finished", site.Sql("SELECT t.nStatus||'|'||l.tNote FROM tTask t JOIN tTaskLog l ON l.iTaskNo=t.iTaskNo AND l.nAct=9 WHERE t.iTaskNo=@p0", task));
		}
	
		[Fact]
		public void QueryReceivedNotesBySenderTitleTextTypePriorityAndDates()
		{
			AddUser("uqr"); AddUser("uqs1"); AddUser("uqs2");
			site.Sql("INSERT INTO tPriority (tCode, tName, tFastcode) VALUES ('3', 'qprio', 'Q')");
			Note("uqs1", "q-alpha", "qprio", "2026-05-10 09:00:00", "uqr");
			Note("uqs1", "q-beta", "qprio", "2026-05-20 09:00:00", "uqr");
			Note("uqs2", "q-gamma", "qprio", "2026-05-10 09:00:00", "uqr");
			var b = Login("uqr");
			b.Get("WebSource/Note/Note_Query.aspx");
			// The chkPriority postback comes first, then the search with all filters together.
			b.Post(null, "__EVENTTARGET", "chkPriority", "chkPriority", "on");
			// The two dates are in different formats. 20260501 is read as 2026-05-01 and written
			// back in that form. The range May 1 to 15 excludes q-beta, and the sender filter
			// excludes q-gamma.
			b.Post("ButtonOK", "tPriority", "qprio", "txtAddresser", "uqs1,", "txtDescribe", "text of q-", "txtDate1", "20260501", "txtDate2", "2026-05-15");
			Assert.Contains("q-alpha", b.Html);
			Assert.DoesNotContain("q-beta", b.Html);
			Assert.DoesNotContain("q-gamma", b.Html);
			Assert.Contains("value=\"2026-05-01\"", b.Html);
			// Fields not named here keep the values the page rendered back, so only the named ones
			// change.
			b.Post("ButtonOK", "txtAddresser", "", "txtTitle", "gamma", "txtDate1", "", "txtDate2", "");
			Assert.Contains("q-gamma", b.Html);
			Assert.DoesNotContain("q-alpha", b.Html);
		}

		[Fact]
		public void QuerySentNotesByRecipientAndDates()
		{
			AddUser("uqx"); AddUser("uqy"); AddUser("uqz");
			Note("uqx", "s-one", "", "2026-06-01 09:00:00", "uqy");
			Note("uqx", "s-<i>two</i>", "", "2026-06-09 09:00:00", "uqz");
			for (int i = 0; i < 9; i++)
				Note("uqx", "s-fill" + i, "", "2026-01-01 09:00:00", "uqy");
			var b = Login("uqx");
			b.Get("WebSource/Note/Note_Send_Query.aspx");
			// A search with no filters lists all eleven sent notes, which is more than one page,
			// so NextPage exercises paging on a result.
			b.Post("ButtonOK");
			b.NextPage();
			b.Post("ButtonOK", "txtAddressee", "uqz,");
			Assert.Contains("s-&lt;i&gt;two&lt;/i&gt;", b.Html);
			Assert.Contains("uqz/1,", b.Html);
			Assert.DoesNotContain("s-one", b.Html);
			// June 5 to 10 takes in only the June 9 note, with the same two date formats as the
			// received query.
			b.Post("ButtonOK", "txtAddressee", "", "txtDate1", "20260605", "txtDate2", "2026-06-10");
			Assert.Contains("s-&lt;i&gt;two", b.Html);
			Assert.DoesNotContain("s-one", b.Html);
			// My_Notes also shows the title HTML-encoded.
			Assert.Contains("s-&lt;i&gt;two", b.Get("WebSource/Note/My_Notes.aspx"));
		}

		[Fact]
		public void UserSelectReturnsTickedUsersAndGroupMembers()
		{
			AddUser("usel0"); AddUser("usel1"); AddUser("usel2"); AddUser("usel3");
			site.Sql("INSERT INTO tGroup (tGroupName, tUserName) VALUES ('selgrp', 'usel2'), ('selgrp', 'usel3')");
			var b = Login("usel0");
			b.Get("WebSource/Note/Note_Query.aspx");
			b.Get("WebSource/Note/User_Select.aspx");
			// Each checkbox's name is found through the user or group name in the cell right after
			// it.
			string user = Regex.Match(b.Html, @"name=""([^""]+SelectCheckBox)""[^>]*/></td><td>usel1</td>").Groups[1].Value;
			string group = Regex.Match(b.Html, @"name=""([^""]+SelectCheckBox)""[^>]*/></td><td>selgrp</td>").Groups[1].Value;
			b.Post("SubmitButton", user, "on", group, "on");
			// Ticking one user and one group returns that user followed by the group's members,
			// each with a trailing comma.
			Assert.Contains("window.returnValue='usel1,usel2,usel3,'", b.Html);
		}
	}
}
