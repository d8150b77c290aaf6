/*
 * Keeps operator accounts in tUser: listing, adding after a name check, editing, deleting, and
 * checking or changing passwords. Each is a single Db call, with all values passed as parameters.
 */
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// 操作员（用户）；密码存 MD5 的中间 16 位。
	/// </summary>
	public class AboutUserN
	{
		/// <summary>isValid 为 "1" 时只列有效用户，"0" 列全部。</summary>
		public DataSet UserList(string table, string isValid)
		{
			// Any isValid other than "1" makes the first test true and lists every user. Rows are
			// grouped by department and then by name.
			return Db.Fill(table, "SELECT id, tUserName, tDepart, tEmail, tMobile, nUserPower, nIsValid FROM tUser WHERE @p0<>'1' OR nIsValid=1 ORDER BY tDepart, tUserName",
				isValid);
		}

		public int AddUserExits(string name)
		{
			return Db.Exists("SELECT COUNT(*) FROM tUser WHERE tUserName=@p0", name);
		}

		public int AddUser(string name, string password, string email, string mobile, string depart, int power, int isValid)
		{
			// @p7 fills both dOpenDate and dUpdtDate, so the two start out equal.
			return Db.Exec("INSERT INTO tUser (tUserName, tPassword, tEmail, tMobile, tDepart, nUserPower, nIsValid, dOpenDate, dUpdtDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p7)",
				name, password, email, mobile, depart, power, isValid, Db.Now());
		}

		/// <summary>列：0 id，1 名称，2 密码，3 邮件，4 手机，5 部门，6 权限，…，10 是否有效。</summary>
		public DataSet UserEdit(int id, string table)
		{
			return Db.Fill(table, "SELECT * FROM tUser WHERE id=@p0", id);
		}

		public int EditUser(string password, string email, string mobile, string depart, int power, int id, int isValid)
		{
			// id is @p5 in the WHERE clause and isValid is @p6, matching the order of the
			// arguments. tPassword is always overwritten, so keeping a password means passing the
			// stored one back.
			return Db.Exec("UPDATE tUser SET tPassword=@p0, tEmail=@p1, tMobile=@p2, tDepart=@p3, nUserPower=@p4, nIsValid=@p6, dUpdtDate=@p7 WHERE id=@p5",
				password, email, mobile, depart, power, id, isValid, Db.Now());
		}

		public int DelUser(int id)
		{
			return Db.Exec("DELETE FROM tUser WHERE id=@p0", id);
		}

		public int PassJudge(string name, string password)
		{
			// Unlike UsernameCount, this check ignores nIsValid.
			return Db.Exists("SELECT COUNT(*) FROM tUser WHERE tUserName=@p0 AND tPassword=@p1", name, password);
		}

		public int UserPassUpdate(string name, string password)
		{
			return Db.Exec("UPDATE tUser SET tPassword=@p1 WHERE tUserName=@p0", name, password);
		}
	}
}
