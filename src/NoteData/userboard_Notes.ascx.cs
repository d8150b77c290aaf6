/*
 * Lists the signed-in user's notes in a paged DataGrid. Page_Load redirects when jusername is
 * missing and chooses numeric or next/previous paging from chk1. It restores the sort flag from
 * view state (1, by priority, on first load) and rebinds. ButtonSort_Click switches the flag to 2,
 * by update time. Every bind reloads the full list through DataBindA and refreshes the page and
 * record counters. The Get helpers format one cell value by a note's status code: 1 red, 2 green,
 * others plain.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebNote.NoteData
{
	/// <summary>
	///		userboard_Notes 的摘要说明。
	/// </summary>
	public class userboard_Notes : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid;

		public WebClassOne.AboutNotes NoteList = new WebClassOne.AboutNotes();
		private DataSet dsNotes = new DataSet();
		protected System.Web.UI.WebControls.Label lblPageSize;
		protected System.Web.UI.WebControls.Button ButtonSort;
		protected System.Web.UI.WebControls.Label lblCurrentIndex;
		protected System.Web.UI.WebControls.Label lblPageCount;
		protected System.Web.UI.WebControls.CheckBox chk1;
		public int nPage;
		public int nSort;


		/// <summary>
		/// Only the title is HTML-encoded, and the other helpers insert their value as given. E.g.
		/// ('a&lt;b', '1') returns &lt;FONT color=red&gt;a&amp;lt;b&lt;/FONT&gt;.
		/// </summary>
		public string GetName(string tTitleA, string tStatusA) 
		{
			tTitleA=HttpUtility.HtmlEncode(tTitleA);
			switch (tStatusA)
			{
				case "1":   
					return "<FONT color=red>" + tTitleA + "</FONT>";
				case "2":   
					return "<FONT color=green>" + tTitleA + "</FONT>";
				case "3":
					return tTitleA;
			}
			return tTitleA;

		}
		/// <summary>
		/// Maps the status code to a label. Any code other than 1, 2 or 3, including null, falls
		/// through to the archived label.
		/// </summary>
		public string GetStatus(string tStatusA) 
		{
			switch (tStatusA)
			{
				case "1":   
					return "<FONT color=red>1未阅</FONT>";
				case "2":   
					return "<FONT color=green>2已阅</FONT>";
				case "3":
					return "3回复";
			}
			return "9归档";

		}
		/// <summary>
		/// Asks NoteList for the status text of this task and sender and wraps it in the status
		/// colour, with one lookup per call.
		/// </summary>
		public string Get_Status_With_iTaskNo_tAddresser(string tTaskNoA, string tAddresserA, string tStatusA) 
		{
			switch (tStatusA)
			{
				case "1":   
					return "<FONT color=red>" + NoteList.GetStatusWTA(tTaskNoA,tAddresserA) + "</FONT>";
				case "2":   
					return "<FONT color=green>" + NoteList.GetStatusWTA(tTaskNoA,tAddresserA) + "</FONT>";
				case "3":
					return NoteList.GetStatusWTA(tTaskNoA,tAddresserA);
			}
			return NoteList.GetStatusWTA(tTaskNoA,tAddresserA);

		}
		public string GetType(string tTypeA, string tStatusA) 
		{
			switch (tStatusA)
			{
				case "1":   
					return "<FONT color=red>" + tTypeA + "</FONT>";
				case "2":   
					return "<FONT color=green>" + tTypeA + "</FONT>";
				case "3":
					return tTypeA;
			}
			return tTypeA;

		}
		public string GetPriority(string tPriorityA, string tStatusA) 
		{
			switch (tStatusA)
			{
				case "1":   
					return "<FONT color=red>" + tPriorityA + "</FONT>";
				case "2":   
					return "<FONT color=green>" + tPriorityA + "</FONT>";
				case "3":
					return tPriorityA;
			}
			return tPriorityA;

		}
		public string GetUpdtDate(string tUpdtDateA, string tStatusA) 
		{
			switch (tStatusA)
			{
				case "1":   
					return "<FONT color=red>" + tUpdtDateA + "</FONT>";
				case "2":   
					return "<FONT color=green>" + tUpdtDateA + "</FONT>";
				case "3":
					return tUpdtDateA;
			}
			return tUpdtDateA;

		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (Session["jusername"] == null)
			{
				Response.Redirect("login.aspx");
			}

			// chk1 is read on every load, so toggling it changes the pager style at the next
			// postback's bind.
			if (chk1.Checked)
				DataGrid.PagerStyle.Mode = PagerMode.NumericPages;
			else
				DataGrid.PagerStyle.Mode = PagerMode.NextPrev;
			if (!IsPostBack)
			{
				//排序标记为1，按优先级处理
				ViewState["nSort"] = 1;
			}
			// The cast relies on the entry set on first load. ViewState is kept per control, so
			// the sort flag survives postbacks.
			nSort = (int)ViewState["nSort"];
			//数据绑定
			DataBindA();
		}
		public void DataGrid_Page(Object sender, DataGridPageChangedEventArgs e)
		{ 
			// Setting the index before DataBindA makes the rebind show the requested page.
			DataGrid.CurrentPageIndex = e.NewPageIndex;
			DataBindA();
		}
		private void ShowStats()
		{
			// The page index is zero-based, so nPage shows 1 for the first page. PageCount is read
			// here because ShowStats runs only after DataBind.
			nPage = DataGrid.CurrentPageIndex+1;
			lblCurrentIndex.Text = "当前页：<font color=\"red\"><b>" + nPage + "</b>";
			lblPageCount.Text = "总页数：<b>" + DataGrid.PageCount + "</b>";
			//总条数 = 数据表内记录条数
			lblPageSize.Text = "总记录数：<b>" + dsNotes.Tables["tNoteList"].Rows.Count.ToString() + "</b>";
		}
		//数据绑定
		public void DataBindA()
		{
			// The whole list for the user is fetched on every bind. The grid's own paging then
			// picks the current page's rows, so the record count below is the full row count.
			dsNotes = NoteList.NotesList("tNoteList",Session["jusername"].ToString(),nSort);
			DataGrid.DataSource = dsNotes.Tables["tNoteList"];
			DataGrid.DataBind();
			ShowStats();
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion

		/// <summary>
		/// Rebinds the grid with the current sort flag and page index.
		/// </summary>
		protected void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataBindA();
		}

		protected void ButtonSort_Click(object sender, System.EventArgs e)
		{
			//排序标记为2，按更新时间处理
			nSort = 2;
			// Stored in ViewState so later page changes and Page_Load rebinds keep the update-time
			// order.
			ViewState["nSort"] = nSort;
			// Page_Load has already bound with the previous flag on this postback, so this second
			// fetch is what applies the new order.
			dsNotes = NoteList.NotesList("tNoteList",Session["jusername"].ToString(),nSort);
			DataGrid.DataSource = dsNotes.Tables["tNoteList"];
			DataGrid.DataBind();
			ShowStats();
		}
	}
}
