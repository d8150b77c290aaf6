/*
 * Tasks live in tTask, with one row per recipient in tTaskUser, and every change of state appends
 * a tTaskLog row through Log. Recipient lists travel as comma-separated strings, which Names
 * splits and List builds. Modify, reply and close each update tTask first, and they touch
 * recipients and the log only when that update hit a row. An unknown task number therefore changes
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// 任务（便笺）：任务号即页面上的 id；收件人各有状态（1 未阅，2 已阅，3 回复），
	/// 任务状态 6 新建、9 归档；每个动作记入日志。名单的格式为 "a,b,"。
	/// </summary>
	public class AboutNotes
	{
		const string Received = "SELECT t.iTaskNo, t.tTitle, t.tAddresser, t.tType, t.tPriority, t.dUpdtDate, CASE WHEN t.nStatus=9 THEN 9 ELSE u.nStatus END AS nStatus, t.dOpenDate "
			+ "FROM tTaskUser u JOIN tTask t ON t.iTaskNo=u.iTaskNo LEFT JOIN tPriority p ON p.tName=t.tPriority WHERE u.tAddressee=@p0";
		const string Sent = "SELECT t.iTaskNo, t.tTitle, t.tAddresser, t.tType, t.tPriority, t.dUpdtDate, t.nStatus, t.dOpenDate FROM tTask t WHERE t.tAddresser=@p0";

		static string[] Names(string list)
		{
			// Empty entries are dropped, so "a,b," and ",a,b" both give a and b, and an empty
			// string gives no names.
			return list.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
		}

		static string List(DataSet ds, string format)
		{
			string list = "";
			foreach (DataRow row in ds.Tables[0].Rows)
				list += string.Format(format, row.ItemArray);
			return list;
		}

		static void Log(string task, string user, int act, string note, string addressee)
		{
			// In this class, act is 1 for send, 2 for read, 3 for reply and 9 for close. The time
			// is the text from Db.Now().
			Db.Exec("INSERT INTO tTaskLog (iTaskNo, tUserName, nAct, tNote, tAddressee, dDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
				task, user, act, note, addressee, Db.Now());
		}

		/// <summary>列：0 发件人，1 更新时间，2 新建时间，3 类别，4 优先级，5 标题，6 内容，7 任务号，8 任务状态。</summary>
		public DataSet NoteDetail(string table, int id)
		{
			return Db.Fill(table, "SELECT tAddresser, dUpdtDate, dOpenDate, tType, tPriority, tTitle, tDescribe, iTaskNo, nStatus FROM tTask WHERE iTaskNo=@p0", id);
		}

		/// <summary>user 是任务的发件人或收件人返回 1，否则（任务不存在时也是）0。</summary>
		public int NoteUserExits(string task, string user)
		{
			return Db.Exists("SELECT COUNT(*) FROM tTask t WHERE t.iTaskNo=@p0 AND (t.tAddresser=@p1 OR EXISTS (SELECT 1 FROM tTaskUser u WHERE u.iTaskNo=t.iTaskNo AND u.tAddressee=@p1))", task, user);
		}

		/// <summary>任务的收件人 "a,b,"。</summary>
		public string GetAddresseeWT(string task)
		{
			return List(Db.Fill("t", "SELECT tAddressee FROM tTaskUser WHERE iTaskNo=@p0 ORDER BY iId", task), "{0},");
		}

		/// <summary>日志第 no 条所发往的收件人。</summary>
		public string GetAddresseeWTN(string task, string no)
		{
			// When no log row matches, the result is an empty string.
			return Convert.ToString(Db.Scalar("SELECT tAddressee FROM tTaskLog WHERE iTaskNo=@p0 AND iNo=@p1", task, no));
		}

		/// <summary>任务的发件人 "a,"。</summary>
		public string GetAddresserWT(string task)
		{
			return List(Db.Fill("t", "SELECT tAddresser FROM tTask WHERE iTaskNo=@p0", task), "{0},");
		}

		/// <summary>各收件人及其状态 "b/1,c/2,"（发件人除外）。</summary>
		public string GetAA_WT(string task, string addresser)
		{
			return List(Db.Fill("t", "SELECT tAddressee, nStatus FROM tTaskUser WHERE iTaskNo=@p0 AND tAddressee<>@p1 ORDER BY iId", task, addresser), "{0}/{1},");
		}

		/// <summary>发件人及任务状态 "a/6"。</summary>
		public string GetStatusWTA(string task, string addresser)
		{
			// A missing task leaves just "a/".
			return addresser + "/" + Db.Scalar("SELECT nStatus FROM tTask WHERE iTaskNo=@p0", task);
		}

		/// <summary>task 的现有收件人中不在 list 里的，"a,b,"；都在时为空。</summary>
		public string CheckAddressee(string task, string list)
		{
			string missing = "";
			string[] kept = Names(list);
			// For example, recipients a, b and c with the list "a,c" give "b,". Names must match
			// exactly.
			foreach (string name in Names(GetAddresseeWT(task)))
				if (Array.IndexOf(kept, name) < 0)
					missing += name + ",";
			return missing;
		}

		/// <summary>收件人读过任务：未阅改为已阅并记日志。</summary>
		public int NoteHaveRead(string task, string user)
		{
			// Only an unread row (status 1) changes, so reading again, or reading after a reply,
			// logs nothing.
			int result = Db.Exec("UPDATE tTaskUser SET nStatus=2, dUpdtDate=@p2 WHERE iTaskNo=@p0 AND tAddressee=@p1 AND nStatus=1", task, user, Db.Now());
			if (result == 1)
				Log(task, user, 2, "", "");
			return result;
		}

		public DataSet NoteLog(string table, string id, string user)
		{
			return Db.Fill(table, "SELECT iNo, iTaskNo, tUserName, nAct, tNote, tAddressee, dDate FROM tTaskLog WHERE iTaskNo=@p0 ORDER BY iNo", id);
		}

		public int NoteClose(string task, string note, string user)
		{
			// Recipient rows keep their own status, but the Received query shows 9 for all of
			// them.
			int result = Db.Exec("UPDATE tTask SET nStatus=9, dUpdtDate=@p1 WHERE iTaskNo=@p0", task, Db.Now());
			if (result == 1)
				Log(task, user, 9, note, "");
			return result;
		}

		/// <summary>把任务（重新）发给名单里的每个人：新收件人加入，原有的改为未阅。</summary>
		static void SendTo(string task, string list)
		{
			foreach (string name in Names(list))
				if (Db.Exec("UPDATE tTaskUser SET nStatus=1, dUpdtDate=@p2 WHERE iTaskNo=@p0 AND tAddressee=@p1", task, name, Db.Now()) == 0)
					Db.Exec("INSERT INTO tTaskUser (iTaskNo, tAddressee, nStatus, dUpdtDate) VALUES (@p0, @p1, 1, @p2)", task, name, Db.Now());
		}

		/// <summary>修改任务：内容与类别更新，收件人换成 list，记日志（1 发送）。</summary>
		public int NoteModify(string task, string title, string describe, string note, string type, string user, string list)
		{
			int result = Db.Exec("UPDATE tTask SET tTitle=@p1, tDescribe=@p2, tType=@p3, dUpdtDate=@p4 WHERE iTaskNo=@p0", task, title, describe, type, Db.Now());
			if (result == 1)
			{
				// Removed recipients are worked out from the current rows before SendTo runs. For
				// example, current recipients a and b with the list "b,c" delete a, reset b to
				// unread and insert c.
				foreach (string name in Names(CheckAddressee(task, list)))
					Db.Exec("DELETE FROM tTaskUser WHERE iTaskNo=@p0 AND tAddressee=@p1", task, name);
				SendTo(task, list);
				Log(task, user, 1, note, list);
			}
			return result;
		}

		/// <summary>回复：回复人的状态改为 3，名单里的人（通常是发件人）收到未阅的回复。</summary>
		public int NoteReply(string task, string note, string flag, string user, string list)
		{
			int result = Db.Exec("UPDATE tTask SET dUpdtDate=@p1 WHERE iTaskNo=@p0", task, Db.Now());
			if (result == 1)
			{
				// This runs before SendTo, so a replier who is also in the list ends up unread (1)
				// rather than 3.
				Db.Exec("UPDATE tTaskUser SET nStatus=3 WHERE iTaskNo=@p0 AND tAddressee=@p1", task, user);
				SendTo(task, list);
				Log(task, user, 3, note, list);
			}
			return result;
		}

		/// <summary>收到的任务：nSort 为 2 时按更新时间，否则按优先级（代码）再按更新时间。</summary>
		public DataSet NotesList(string table, string user, int nSort)
		{
			// Sorting p.tCode in ascending order puts lower codes, which mean higher priority,
			// first.
			return Db.Fill(table, Received + (nSort == 2 ? " ORDER BY t.dUpdtDate DESC" : " ORDER BY p.tCode, t.dUpdtDate DESC"), user);
		}

		/// <summary>发出的任务。</summary>
		public DataSet MyNotesList(string table, string user)
		{
			return Db.Fill(table, Sent + " ORDER BY t.dUpdtDate DESC", user);
		}

		/// <summary>
		/// 查询：status 为 "2" 查收到的任务（person 为发件人），否则查发出的任务（person 为收件人）；
		/// 日期为新建日期的起止（yyyy-MM-dd），空项不作条件。
		/// </summary>
		public DataSet NotesQuery(string table, string person, string title, string describe, string type, string priority,
			string startDate, string endDate, string status, string user, bool useType, bool usePriority)
		{
			List<object> args = new List<object>();
			// @p0 is the user the base query filters on, so it must be added first, and every
			// later value takes an index from 1 up.
			args.Add(user);
			string sql = status == "2" ? Received : Sent;
			string people = "";
			foreach (string name in Names(person))
			{
				args.Add(name);
				// Each name refers to its own slot in args. For example, person "a,b" gives args
				// [user, a, b] and the text "@p1,@p2".
				people += (people == "" ? "" : ",") + "@p" + (args.Count - 1);
			}
			if (people != "")
				sql += status == "2" ? " AND t.tAddresser IN (" + people + ")"
					: " AND EXISTS (SELECT 1 FROM tTaskUser r WHERE r.iTaskNo=t.iTaskNo AND r.tAddressee IN (" + people + "))";
			// Each condition that is used takes the next index, so after the two names above a
			// title filter becomes @p3.
			sql += Condition(args, title != "", " AND t.tTitle LIKE '%'||@p{0}||'%'", title);
			sql += Condition(args, describe != "", " AND t.tDescribe LIKE '%'||@p{0}||'%'", describe);
			sql += Condition(args, useType, " AND t.tType=@p{0}", type);
			sql += Condition(args, usePriority, " AND t.tPriority=@p{0}", priority);
			// The first 10 characters of the stored time text are yyyy-MM-dd, so a plain text
			// comparison gives a date range that includes both ends.
			sql += Condition(args, startDate != "", " AND substr(t.dOpenDate,1,10)>=@p{0}", startDate);
			sql += Condition(args, endDate != "", " AND substr(t.dOpenDate,1,10)<=@p{0}", endDate);
			return Db.Fill(table, sql + " ORDER BY t.dUpdtDate DESC", args.ToArray());
		}

		static string Condition(List<object> args, bool use, string format, string value)
		{
			// A condition that is not used adds no value, which keeps the indices in args and in
			// the SQL in step.
			if (!use)
				return "";
			args.Add(value);
			return string.Format(format, args.Count - 1);
		}
	}
}
