/*
 * Queries the notes sent by the logged-in user. First load fills the type and priority drop-downs,
 * stores the addressee text and IsValid = 0 in session, and makes ButtonSelect run openModeSelect
 * in the browser. ButtonOK_Click normalizes eight-character dates, runs NotesQuery with the
 * filters, status "1" and the session user, and binds from page 0. DataGrid_Page reruns the same
 * query for the requested page. ShowStats and the formatting helpers work as in the notes user
 * control.
 */
namespace WebNote.WebSource.Note
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using WebClassOne;  // 用到的引用
	using WebNote.AboutNote;


	public class Note_Send_Query : System.Web.UI.Page
	{

		/// <summary>
		/// Data-access objects: NoteList runs the query and looks up addressee act numbers;
		/// TypeList and PriorityList fill the two drop-downs.
		/// </summary>
		public WebClassOne.AboutNotes NoteList=new WebClassOne.AboutNotes();
		public WebClassOne.AboutType TypeList=new WebClassOne.AboutType();
		public WebClassOne.AboutPriority PriorityList=new WebClassOne.AboutPriority();		
		
		/// <summary>
		/// Result of the latest NotesQuery call; ShowStats reads its row count.
		/// </summary>
		private System.Data.DataSet dsNotes = new System.Data.DataSet();
		protected System.Web.UI.WebControls.Label lblNote;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label2;
		/// <summary>
		/// One-based page number shown by ShowStats.
		/// </summary>
		public int nPage;

		
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label lblOffice;
		protected WebNote.AboutNote.indexhead Indexhead2;
		protected WebNote.AboutNote.userboardMenu UserboardMenu1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE3;
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.Label lblAddresser;
		protected System.Web.UI.WebControls.TextBox txtAddressee;
		protected System.Web.UI.WebControls.Button ButtonSelect;
		protected System.Web.UI.WebControls.CheckBox chkType;
		protected System.Web.UI.WebControls.DropDownList tType;
		protected System.Web.UI.WebControls.CheckBox chkPriority;
		protected System.Web.UI.WebControls.DropDownList tPriority;
		protected System.Web.UI.WebControls.Label lblTitle;
		protected System.Web.UI.WebControls.TextBox txtTitle;
		protected System.Web.UI.WebControls.Label lblDescribe;
		protected System.Web.UI.WebControls.TextBox txtDescribe;
		protected System.Web.UI.WebControls.Label lblDate;
		protected System.Web.UI.WebControls.TextBox txtDate1;
		protected System.Web.UI.WebControls.Label lblDate2;
		protected System.Web.UI.WebControls.TextBox txtDate2;
		protected System.Web.UI.WebControls.Label lblDate3;
		protected System.Web.UI.WebControls.Button ButtonOK;
		protected System.Web.UI.WebControls.DataGrid DataGrid;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label lblCurrentIndex;
		protected System.Web.UI.WebControls.Label lblPageCount;
		protected System.Web.UI.WebControls.Label lblPageSize;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.CheckBox chk1;
	
		#region 格式化表格
		/// <summary>
		/// 根据状态显示颜色:tTitleA事件标题
		/// </summary>
		public string GetName(string tTitleA,string tStatusA)
		{
			// Only the title is HTML-encoded here; the other helpers insert their values as given.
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
			switch(tStatusA)
			{
				case "1":
					return "<FONT color=red>1未阅</FONT>";
				case "2":
					return "<FONT color=green>2已阅</FONT>";
				case "6":
					return "6新建";
				default :
					// Any status outside "1", "2" and "6" shows the archived label.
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
					// Each branch calls GetAA_WT once; status only picks the color.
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
			// 在此处放置用户代码以初始化页面
			if (Session["jusername"]==null)
			{
				// A missing login session sends the browser to login.aspx, and the redirect ends
				// the response.
				Response.Redirect ("login.aspx");
			}
			else
			{
				if (!IsPostBack)
				{
					//Type下拉框
					DataSet ds = new DataSet();
					ds = TypeList.TypeList("tType");
					tType.DataSource = ds.Tables["tType"].DefaultView;
					tType.DataTextField = ds.Tables["tType"].Columns["tName"].ToString();
					// tName serves as both text and value, so the SelectedValue passed to
					// NotesQuery is the displayed name, not an id.
					tType.DataValueField = ds.Tables["tType"].Columns["tName"].ToString();
					tType.DataBind();
					//Priority下拉框
					DataSet ds1 = new DataSet();
					ds1 = PriorityList.PriorityList("tPriority");
					tPriority.DataSource = ds1.Tables["tPriority"].DefaultView;
					tPriority.DataTextField = ds1.Tables["tPriority"].Columns["tName"].ToString();
					tPriority.DataValueField = ds1.Tables["tPriority"].Columns["tName"].ToString();
					tPriority.DataBind();

					// Set on first load only: the current addressee text goes into Session
					// "ReceiverList" and IsValid is set to 0.
					Session["ReceiverList"]=txtAddressee.Text;
					Session["IsValid"]=0;
					// Adds a client-side onclick, so the browser runs openModeSelect when
					// ButtonSelect is clicked.
					ButtonSelect.Attributes.Add("onclick","openModeSelect()");

				}
				
			}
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
			
			string lStartDate="";
    		string lEndDate="";
			string lStatus="";
			// Both query paths always pass status "1".
			lStatus="1";
			lStartDate=txtDate1.Text;
			lEndDate=txtDate2.Text;
			//auto change datetime format if it is numbers only
			if(lStartDate.Length==8)
			{
				lStartDate=lStartDate.Insert(4,"-");
				lStartDate=lStartDate.Insert(7,"-");
				// The dashed form is written back so later paging, which reads the text boxes
				// directly, uses the same value.
				txtDate1.Text=lStartDate;
			}
			if(lEndDate.Length==8)
			{
				lEndDate=lEndDate.Insert(4,"-");
				lEndDate=lEndDate.Insert(7,"-");
				txtDate2.Text=lEndDate;
			}

			// chkType.Checked and chkPriority.Checked go in as the last two arguments alongside
			// the selected type and priority names.
			dsNotes=NoteList.NotesQuery("tNoteList",txtAddressee.Text,txtTitle.Text,txtDescribe.Text,tType.SelectedValue,tPriority.SelectedValue,lStartDate,lEndDate,lStatus,Session["jusername"].ToString(),chkType.Checked,chkPriority.Checked);

			// Resets to the first page, because a new result may have fewer pages than the current
			// index.
			DataGrid.CurrentPageIndex = 0;
			DataGrid.DataSource = dsNotes.Tables["tNoteList"];
			DataGrid.DataBind();
			ShowStats();
		}

		/// <summary>
		/// Paging reruns the query from the controls' current values without the date reformatting.
		/// Filters edited since the last OK click apply to the new page.
		/// </summary>
		public void DataGrid_Page(Object sender, DataGridPageChangedEventArgs e)
		{
			string lStartDate="";
    		string lEndDate="";
			string lStatus="";

			// The index is set before binding so the grid renders the requested page.
			DataGrid.CurrentPageIndex = e.NewPageIndex;
			lStatus="1";
			lStartDate=txtDate1.Text;
			lEndDate=txtDate2.Text;

			dsNotes=NoteList.NotesQuery("tNoteList",txtAddressee.Text,txtTitle.Text,txtDescribe.Text,tType.SelectedValue,tPriority.SelectedValue,lStartDate,lEndDate,lStatus,Session["jusername"].ToString(),chkType.Checked,chkPriority.Checked);

			DataGrid.DataSource = dsNotes.Tables["tNoteList"];
			DataGrid.DataBind();
			ShowStats();
		}	

		private void ShowStats()
		{
			nPage=DataGrid.CurrentPageIndex+1;
			lblCurrentIndex.Text = "当前页：<font color=\"red\"><b>" + nPage + "</b>";
			lblPageCount.Text = "总页数：<b>" + DataGrid.PageCount + "</b>";
			// Counts every row in the result, not only the rows on the current page.
			lblPageSize.Text = "总记录数：<b>" + dsNotes.Tables["tNoteList"].Rows.Count.ToString()+"</b>";
		}
		private void rdoSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}
		/// <summary>
		/// 改变Type条件
		/// </summary>
		public void chkType_CheckedChanged(object sender, System.EventArgs e)
		{
			// Enables the type drop-down only while its check box is checked; the same check box
			// state is also passed to NotesQuery.
			if (chkType.Checked)
			{
				tType.Enabled=true;
			}
			else
			{
				tType.Enabled=false;
			}

		}
		/// <summary>
		/// 改变Priority条件
		/// </summary>
		public void chkPriority_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same rule for priority: the drop-down follows chkPriority, whose state also goes to
			// NotesQuery.
			if (chkPriority.Checked)
			{
				tPriority.Enabled=true;
			}
			else
			{
				tPriority.Enabled=false;
			}
		}

		protected void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		protected void ButtonSelect_Click(object sender, System.EventArgs e)
		{
			
		}

		protected void txtAddressee_TextChanged(object sender, System.EventArgs e)
		{
			
		}

	}
}
