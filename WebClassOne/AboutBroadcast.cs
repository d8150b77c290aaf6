/*
 * Stores announcements in tBroadcast: a list filtered by type with the newest first, single-row
 * reads, and insert, update and delete, each as one Db call.
 */
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// 公告；列：0 id，1 标题，2 内容，3 类别，4 发布人，5 发布时间，6 更新时间。
	/// </summary>
	public class AboutBroadcast
	{
		/// <summary>type 为空时列出全部公告，否则只列该类别。</summary>
		public DataSet BroadcastList(string table, string type)
		{
			// An empty type matches every row through @p0=''. Rows are sorted by last update, with
			// id breaking ties, so an edited notice moves to the top.
			return Db.Fill(table, "SELECT * FROM tBroadcast WHERE @p0='' OR tType=@p0 ORDER BY dUpdtDate DESC, id DESC", type);
		}

		public DataSet BroadcastDetail(string table, int id)
		{
			return Db.Fill(table, "SELECT * FROM tBroadcast WHERE id=@p0", id);
		}

		public DataSet BroadcastEdit(int id, string table)
		{
			return BroadcastDetail(table, id);
		}

		public int AddBroadcast(string title, string content, string type, string addresser)
		{
			// @p4 fills both dates, so a new notice starts with equal open and update times.
			return Db.Exec("INSERT INTO tBroadcast (tTitle, tContent, tType, tAddresser, dOpenDate, dUpdtDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p4)",
				title, content, type, addresser, Db.Now());
		}

		public int EditBroadcast(string title, string content, string type, int id)
		{
			// Only dUpdtDate changes here, so dOpenDate keeps the time of first publication.
			return Db.Exec("UPDATE tBroadcast SET tTitle=@p0, tContent=@p1, tType=@p2, dUpdtDate=@p3 WHERE id=@p4",
				title, content, type, Db.Now(), id);
		}

		public int DelBroadcast(int id)
		{
			return Db.Exec("DELETE FROM tBroadcast WHERE id=@p0", id);
		}
	}
}
