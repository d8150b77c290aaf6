/*
 * Handles the file-type table: each method forwards to CodeTable with the fixed table name tType.
 * AddTypeExits returns 1 when the name is already taken.
 */
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// 文件类别。
	/// </summary>
	public class AboutType : CodeTable
	{
		public AboutType() : base("tType") { }

		public DataSet TypeList(string table) { return List(table); }
		public DataSet TypeEdit(int id, string table) { return Detail(id, table); }
		public int AddTypeExits(string name) { return Exists(name); }
		public int AddType(string name, string code, string fastcode) { return Add(name, code, fastcode); }
		public int EditType(string name, string code, string fastcode, int id) { return Edit(name, code, fastcode, id); }
		public int DelType(int id) { return Del(id); }
	}
}
