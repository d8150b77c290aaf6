/*
 * Mail groups exist only as rows of (group name, user name) in tGroup. A group lasts as long as it
 * has members, the group list shows a member count for each name, and deleting a group removes
 * every one of its rows.
 */
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// 邮件组：每个成员一行（组名，用户名）。
	/// </summary>
	public class AboutGroup
	{
		public DataSet GroupList(string table)
		{
			return Db.Fill(table, "SELECT tGroupName, COUNT(*) AS nCount FROM tGroup GROUP BY tGroupName ORDER BY tGroupName");
		}

		/// <summary>组成员，每个名字前加逗号：",a,b"。</summary>
		public string Get_Member(string group)
		{
			string members = "";
			// Members come back in insertion order by id. A group with no members gives an empty
			// string.
			foreach (DataRow row in Db.Fill("tGroup", "SELECT tUserName FROM tGroup WHERE tGroupName=@p0 ORDER BY id", group).Tables[0].Rows)
				members += "," + row[0];
			return members;
		}

		public int GroupUserAdd(string group, string user)
		{
			return Db.Exec("INSERT INTO tGroup (tGroupName, tUserName) VALUES (@p0, @p1)", group, user);
		}

		/// <summary>删除整个组（全部成员）。</summary>
		public int GroupUserDel(string group)
		{
			return Db.Exec("DELETE FROM tGroup WHERE tGroupName=@p0", group);
		}
	}
}
