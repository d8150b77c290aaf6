/*
 * Keeps administrator records in Admin_Infor: listing, adding after a name check, editing,
 * password change and deletion, each as one Db call. Login checks and last-login updates come from
 * the methods inherited from AboutManage.
 */
using System;
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// 管理员维护；登录校验（SelectUsernameA）沿用 AboutManage。
	/// </summary>
	public class AboutAdminD : AboutManage
	{
		public DataSet AdminList(string table)
		{
			return Db.Fill(table, "SELECT id, AdminName, AdminEmail, AdminPower, LastLoginTime, LastLoginIp FROM Admin_Infor ORDER BY id");
		}

		public DataSet AdminChannelList(string table)
		{
			return Db.Fill(table, "SELECT ChannelCode, ChannelTitle FROM Admin_Channel");
		}

		/// <summary>
		/// Returns 1 when an administrator with exactly this name already exists, otherwise 0, so a
		/// duplicate can be refused before AddAdmin runs.
		/// </summary>
		public int AddAdminExits(string name)
		{
			return Db.Exists("SELECT COUNT(*) FROM Admin_Infor WHERE AdminName=@p0", name);
		}

		public int AddAdmin(string name, string password, string email, int power, string channel)
		{
			return Db.Exec("INSERT INTO Admin_Infor (AdminName, AdminPass, AdminEmail, AdminPower, AdminChannel) VALUES (@p0, @p1, @p2, @p3, @p4)",
				name, password, email, power, channel);
		}

		/// <summary>列：0 id，1 名称，2 密码，3 邮件，4 权限，5 管理频道。</summary>
		public DataSet AdminEdit(int id, string table)
		{
			return Db.Fill(table, "SELECT * FROM Admin_Infor WHERE id=@p0", id);
		}

		/// <summary>
		/// The password column is always overwritten, so keeping a password means passing the
		/// stored value back. The administrator's name cannot be changed here.
		/// </summary>
		public int EditAdmin(string password, string email, int power, string channel, int id)
		{
			return Db.Exec("UPDATE Admin_Infor SET AdminPass=@p0, AdminEmail=@p1, AdminPower=@p2, AdminChannel=@p3 WHERE id=@p4",
				password, email, power, channel, id);
		}

		public int EditPass(string name, string password)
		{
			return Db.Exec("UPDATE Admin_Infor SET AdminPass=@p1 WHERE AdminName=@p0", name, password);
		}

		/// <summary>高级管理员的人数。</summary>
		public int DelAdminCount(string table)
		{
			// Counts the rows with AdminPower 1, so that the last senior administrator can be kept
			// from being deleted.
			return Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Admin_Infor WHERE AdminPower=1"));
		}

		public DataSet DelAdminDetail(int id, string table)
		{
			// Reads the same single row, with the same columns, as AdminEdit.
			return AdminEdit(id, table);
		}

		public int DelAdmin(int id)
		{
			return Db.Exec("DELETE FROM Admin_Infor WHERE id=@p0", id);
		}
	}
}
