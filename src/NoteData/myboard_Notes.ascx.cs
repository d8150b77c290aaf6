/*
 * Shows the notes list for the logged-in user (Session "jusername") in a paged DataGrid. Every
 * load picks numeric or next/previous paging from chk1; DataBindA then reloads the list from
 * MyNotesList and ShowStats fills the page and record labels. A page change stores the new index
 * and rebinds the same way. The formatting helpers show title, status, addressee act number and
 * update date, coloring status "1" red and "2" green.
 */
namespace WebNote.NoteData
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class myboard_Notes : System.Web.UI.UserControl
	{
		public WebClassOne.AboutNotes NoteList = new WebClassOne.AboutNotes();
		/// <summary>
		/// Holds the most recently loaded list; ShowStats reads its row count, so DataBindA must
		/// fill it first.
		/// </summary>
		private System.Data.DataSet dsNotes = new System.Data.DataSet();
		protected System.Web.UI.WebControls.DataGrid DataGrid;
		protected System.Web.UI.WebControls.Label lblPageSize;
		protected System.Web.UI.WebControls.Label lblCurrentIndex;
		protected System.Web.UI.WebControls.Label lblPageCount;
		protected System.Web.UI.WebControls.CheckBox chk1;
		/// <summary>
		/// One-based page number shown to the user, set by ShowStats.
		/// </summary>
		public int nPage;
	
		#region 格式化表格
		/// <summary>
		/// 根据状态显示颜色:tTitleA事件标题
		/// </summary>
		public string GetName(string tTitleA,string tStatusA)
		{
			// The title is HTML-encoded before it is wrapped in FONT tags, so markup inside a
			// title shows as text.
			tTitleA=HttpUtility.HtmlEncode(tTitleA);
			switch(tStatusA)
			{
				case "1":
					return "<FONT color=red>"+tTitleA+"</FONT>";
				case "2":
					return "<FONT color=green>"+tTitleA+"</FONT>";
				case "6":
					return tTitleA;
				default :
					return tTitleA; 
			}
		}
		/// <summary>
		/// 格式化事件状态一
		/// </summary>
		public string Get_Status_With_iStatus(string tStatusA)
		{	
			// Any status other than "1", "2" or "6", including null, shows the archived label.
			switch(tStatusA)
			{
				case "1":
					return "<FONT color=red>1未阅</FONT>";
				case "2":
					return "<FONT color=green>2已阅</FONT>";
				case "6":
					return "6新建";
				default :
					return "9归档"; 
			}
		}
		/// <summary>
		/// 格式化事件状态二,收件人通知单号
		/// </summary>
		public string Get_AddresseeActNo_With_iTaskNo(string tTaskNoA,string tAddresserA,string tStatusA)
		{
			switch(tStatusA)
			{
				case "1":
					// GetAA_WT is called in every branch; the status only decides the color
					// wrapped around its result.
					return "<FONT color=red>" + NoteList.GetAA_WT(tTaskNoA,tAddresserA) + "</FONT>";
				case "2":
					return "<FONT color=green>" + NoteList.GetAA_WT(tTaskNoA,tAddresserA) + "</FONT>";
				case "6":
					return NoteList.GetAA_WT(tTaskNoA,tAddresserA);
				default :
					return NoteList.GetAA_WT(tTaskNoA,tAddresserA); 
			}
		}
		/// <summary>
		/// 格式化事件状态三,更新时间
		/// </summary>
		public string GetUpdtDate(string tUpdtDateA,string tStatusA)
		{
			switch(tStatusA)
			{
				case "1":
					return "<FONT color=red>"+tUpdtDateA+"</FONT>";
				case "2":
					return "<FONT color=green>"+tUpdtDateA+"</FONT>";
				case "6":
					return tUpdtDateA;
				default :
					return tUpdtDateA; 
			}
		}
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (Session["jusername"]==null)
			{
				Response.Redirect ("login.aspx");
			}
			
			// The pager mode is set before each bind so a change to chk1 takes effect on the same
			// request.
			if(chk1.Checked==true)
				DataGrid.PagerStyle.Mode = PagerMode.NumericPages;
			else
				DataGrid.PagerStyle.Mode = PagerMode.NextPrev;

			// On a paging postback this first binds the old page, then DataGrid_Page rebinds with
			// the new index.
			DataBindA();
		}
		public void DataGrid_Page(Object sender, DataGridPageChangedEventArgs e)
		{
			// NewPageIndex is zero-based; clicking page 3 gives 2. The grid only shows the new
			// page after the rebind.
			DataGrid.CurrentPageIndex = e.NewPageIndex;
			DataBindA();
		}
		
		private void ShowStats()
		{
			// For example, CurrentPageIndex 2 is shown as page 3.
			nPage=DataGrid.CurrentPageIndex+1;
			lblCurrentIndex.Text = "当前页：<font color=\"red\"><b>" + nPage + "</b>";
			// PageCount is read after DataBind, so it reflects the list just loaded.
			lblPageCount.Text = "总页数：<b>" + DataGrid.PageCount + "</b>";
			lblPageSize.Text = "总记录数：<b>" + dsNotes.Tables["tNoteList"].Rows.Count.ToString()+"</b>";
		}

		/// <summary>
		/// 绑定列表方法
		/// </summary>
		public void DataBindA()
		{
			// The full list is read again on each bind; the DataGrid cuts out the current page
			// itself.
			dsNotes = NoteList.MyNotesList("tNoteList",Session["jusername"].ToString());
			DataGrid.DataSource = dsNotes.Tables["tNoteList"];
			DataGrid.DataBind();
			
			ShowStats();
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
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

		protected void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}
	}
}
