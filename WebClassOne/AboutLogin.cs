/*
 * Checks user logins against tUser and counts a user's unread tasks.
 */
using System;
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// 用户登录。
	/// </summary>
	public class AboutLogin
	{
		/// <summary>有效用户的名称与密码相符返回 1，否则 0。调用者传入的名称中单引号已成对（'' 即 '）。</summary>
		public int UsernameCount(string name, string password)
		{
			// Only the name has its doubled quotes restored, so O''Brien becomes O'Brien. Users
			// whose nIsValid is not 1 never match.
			return Db.Exists("SELECT COUNT(*) FROM tUser WHERE tUserName=@p0 AND tPassword=@p1 AND nIsValid=1", name.Replace("''", "'"), password);
		}

		/// <summary>列：0 id，1 名称，2 权限。</summary>
		public DataSet UsernameDet(string name, string table)
		{
			return Db.Fill(table, "SELECT id, tUserName, nUserPower FROM tUser WHERE tUserName=@p0", name);
		}

		/// <summary>用户未阅的任务数。</summary>
		public int MessageExits(string name)
		{
			// Counts recipient rows that are still unread (1) and whose task is not archived (9).
			return Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM tTaskUser u JOIN tTask t ON t.iTaskNo=u.iTaskNo WHERE u.tAddressee=@p0 AND u.nStatus=1 AND t.nStatus<>9", name));
		}
	}
}
