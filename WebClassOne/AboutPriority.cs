/*
 * Handles the priority table: each method forwards to CodeTable with the fixed table name
 * tPriority. The same tCode ordering used by its List is what NotesList sorts received tasks by.
 */
using System.Data;

namespace WebClassOne
{
	/// <summary>
	/// 优先级（按代码排列，代码小者优先）。
	/// </summary>
	public class AboutPriority : CodeTable
	{
		public AboutPriority() : base("tPriority") { }

		public DataSet PriorityList(string table) { return List(table); }
		public DataSet PriorityEdit(int id, string table) { return Detail(id, table); }
		public int AddPriorityExits(string name) { return Exists(name); }
		public int AddPriority(string name, string code, string fastcode) { return Add(name, code, fastcode); }
		public int EditPriority(string name, string code, string fastcode, int id) { return Edit(name, code, fastcode, id); }
		public int DelPriority(int id) { return Del(id); }
	}
}
