/*
 * Lists announcements in a paged grid for a signed-in user, optionally filtered by one type.
 * Page_Load fills the type list on the first request, sets the pager style from chk1 and calls
 * DataBindA on every request. DataBindA reloads the list into the shared ds field, binds the grid
 * and then calls ShowStats, which reads that same ds. The paging and search handlers change
 * CurrentPageIndex and call DataBindA again, so a postback binds the grid twice.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;

namespace WebNote.WebSource.Note
{
	/// <summary>
	/// Broadcast_Query 的摘要说明。
	/// </summary>
	public class Broadcast_Query : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblNote;

		protected System.Web.UI.WebControls.Label lblOffice;

		protected System.Web.UI.WebControls.Label lblTitle;

		protected System.Web.UI.WebControls.Label lblDate;

		public int nPage=0;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label2;
		protected WebNote.AboutNote.indexhead indexhead1;
		protected WebNote.AboutNote.userboardMenu userboardMenu1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE3;
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.CheckBox chkType;
		protected System.Web.UI.WebControls.DropDownList tType;
		protected System.Web.UI.WebControls.Button ButtonOK;
		protected System.Web.UI.WebControls.DataGrid DataGrid;
		protected System.Web.UI.WebControls.CheckBox chk1;
		protected System.Web.UI.WebControls.Label lblPageSize;
		protected System.Web.UI.WebControls.Label lblCurrentIndex;
		protected System.Web.UI.WebControls.Label lblPageCount;

		/// <summary>
		/// Filled only by DataBindA; ShowStats relies on it, so ShowStats must run after DataBindA.
		/// </summary>
		private DataSet ds=new DataSet();
		WebClassOne.AboutBroadcast Broadcast=new WebClassOne.AboutBroadcast();
		public WebClassOne.AboutType TypeList=new WebClassOne.AboutType();
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Session["jusername"]==null)
				{
					// This user pages check jusername, not the loginname key used by the admin
					// pages.
					Response.Redirect("login.aspx");
				}
			else
			{
				if(!IsPostBack)
				{
					DataSet tTypeList;
					tTypeList=new DataSet();
					tTypeList=TypeList.TypeList("tType");
					tType.DataSource=tTypeList.Tables["tType"].DefaultView;
					tType.DataTextField=tTypeList.Tables["tType"].Columns["tName"].ToString();
					tType.DataValueField=tTypeList.Tables["tType"].Columns["tName"].ToString();
					tType.DataBind();
				}
				// The mode is set before binding on every request, so ticking chk1 changes the
				// pager on the next postback.
				if(chk1.Checked)
					DataGrid.PagerStyle.Mode=PagerMode.NumericPages;
				else	
					DataGrid.PagerStyle.Mode=PagerMode.NextPrev;
				DataBindA();
			}
		}
		public void DataGrid_Page(Object sender, DataGridPageChangedEventArgs e)
		{
			// The new index must be set before rebinding, or the grid would show the old page.
			DataGrid.CurrentPageIndex= e.NewPageIndex;
			DataBindA();
		}
		private void ShowStats()
		{
			// CurrentPageIndex is zero-based, so index 0 is shown as page 1.
			nPage=DataGrid.CurrentPageIndex+1;
			lblCurrentIndex.Text="当前页：<font color=\"red\"><b>" + nPage + "</b>";
			lblPageCount.Text="总页数：<b>" + DataGrid.PageCount + "</b>" ;
			// Rows.Count counts every row returned, not only the rows on the current page.
			lblPageSize.Text="总记录数：<b>" + ds.Tables["tBroadcast"].Rows.Count.ToString() + "</b>" ;
		}
		public void DataBindA()
		{
			// The type filter applies only while chkType is ticked; the drop-down value is ignored
			// otherwise.
			if(chkType.Checked==true)
			{
				ds=Broadcast.BroadcastList("tBroadcast",tType.SelectedValue);
			}
			else
			{
				ds=Broadcast.BroadcastList("tBroadcast","");
			}
			DataGrid.DataSource=ds.Tables["tBroadcast"];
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

		protected void ButtonOK_Click(object sender, System.EventArgs e)
		{
			// Going back to page 0 keeps a smaller result set from leaving the grid on a page past
			// its end.
			DataGrid.CurrentPageIndex=0;
			DataBindA();
		}

		public void chkType_CheckedChanged(Object sender,System.EventArgs e)
		{
			// Enables the type list only while the filter is on, matching the test in DataBindA.
			if(chkType.Checked==true)
			{
				tType.Enabled=true;
			}
			else
			{
				tType.Enabled=false;
			}
		}

		protected void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

	}
}
