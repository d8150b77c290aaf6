/*
 * Handles the department table: each method is a one-line wrapper that passes the fixed table name
 * tDepart to the shared CodeTable SQL.
 */
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// 部门。
	/// </summary>
	public class AboutDepart : CodeTable
	{
		public AboutDepart() : base("tDepart") { }

		public DataSet DepartList(string table) { return List(table); }
		public DataSet DepartEdit(int id, string table) { return Detail(id, table); }
		public int EditDepart(string name, string code, string fastcode, int id) { return Edit(name, code, fastcode, id); }
		public int DelDepart(int id) { return Del(id); }
	}
}
