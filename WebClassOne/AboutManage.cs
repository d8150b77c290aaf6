/*
 * Checks administrator logins against Admin_Infor, records the last login, and reads an
 * administrator row by name. AboutAdminD inherits all three.
 */
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// 管理员登录。
	/// </summary>
	public class AboutManage
	{
		/// <summary>用户名与密码（MD5）相符返回 1，否则 0。</summary>
		public int SelectUsernameA(string name, string password)
		{
			return Db.Exists("SELECT COUNT(*) FROM Admin_Infor WHERE AdminName=@p0 AND AdminPass=@p1", name, password);
		}

		/// <summary>记下管理员最后登录的时间和地址。</summary>
		public int EditAdminLast(string name, string time, string ip)
		{
			// Time and address are stored exactly as the given strings. An unknown name changes no
			// row, and the method returns 0.
			return Db.Exec("UPDATE Admin_Infor SET LastLoginTime=@p1, LastLoginIp=@p2 WHERE AdminName=@p0", name, time, ip);
		}

		public DataSet AdminDet(string name, string table)
		{
			return Db.Fill(table, "SELECT * FROM Admin_Infor WHERE AdminName=@p0", name);
		}
	}
}
