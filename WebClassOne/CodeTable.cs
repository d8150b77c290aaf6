/*
 * Holds the shared SQL for the small code tables. A subclass passes its table name once, and every
 * method splices that name into the statement while the values go in as parameters.
 */
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// 代码表（文件类别、优先级、部门）的共同操作；列：0 id，1 代码，2 名称（tName），3 快捷码。
	/// </summary>
	public class CodeTable
	{
		/// <summary>
		/// This is the table name spliced into every statement; the subclasses shown pass tType,
		/// tPriority or tDepart.
		/// </summary>
		readonly string name;

		protected CodeTable(string tableName)
		{
			name = tableName;
		}

		protected DataSet List(string table)
		{
			return Db.Fill(table, "SELECT id, tCode, tName, tFastcode FROM " + name + " ORDER BY tCode, id");
		}

		protected DataSet Detail(int id, string table)
		{
			return Db.Fill(table, "SELECT id, tCode, tName, tFastcode FROM " + name + " WHERE id=@p0", id);
		}

		protected int Exists(string tName)
		{
			// Only tName is checked, so two rows may share the same code.
			return Db.Exists("SELECT COUNT(*) FROM " + name + " WHERE tName=@p0", tName);
		}

		protected int Add(string tName, string code, string fastcode)
		{
			return Db.Exec("INSERT INTO " + name + " (tName, tCode, tFastcode) VALUES (@p0, @p1, @p2)", tName, code, fastcode);
		}

		protected int Edit(string tName, string code, string fastcode, int id)
		{
			return Db.Exec("UPDATE " + name + " SET tName=@p0, tCode=@p1, tFastcode=@p2 WHERE id=@p3", tName, code, fastcode, id);
		}

		protected int Del(int id)
		{
			return Db.Exec("DELETE FROM " + name + " WHERE id=@p0", id);
		}
	}
}
