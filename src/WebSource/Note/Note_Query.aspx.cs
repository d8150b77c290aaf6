/*
 * Searches the signed-in user's tasks by sender, title, description, optional type and priority,
 * and a date range, and shows them in a paged grid. Page_Load fills the type and priority lists
 * and resets two session values on the first request only. ButtonOK_Click normalises the dates,
 * runs NotesQuery and binds from page 0; DataGrid_Page runs the same query for the new page,
 * because dsNotes does not survive between requests. ShowStats reads dsNotes, so it must follow a
 * query. The public Get helpers HTML-encode a field and colour it by the task's status code.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

namespace WebNote.WebSource.Note
{
	/// <summary>
	/// Note_Query 的摘要说明。
	/// </summary>
	public class Note_Query : System.Web.UI.Page
	{

		protected System.Web.UI.WebControls.Label lblNote;

		protected System.Web.UI.WebControls.Label lblOffice;

		protected System.Web.UI.WebControls.Label lblTitle;

		protected System.Web.UI.WebControls.Label lblDate;

		public int nPage=0;

		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected System.Web.UI.WebControls.Label Label5;

		protected WebNote.AboutNote.indexhead Indexhead2;

		protected WebNote.AboutNote.userboardMenu UserboardMenu1;

		protected System.Web.UI.HtmlControls.HtmlTable TABLE3;

		protected System.Web.UI.WebControls.Label lblHead;

		protected System.Web.UI.WebControls.Label lblAddresser;

		protected System.Web.UI.WebControls.TextBox txtAddresser;

		protected System.Web.UI.WebControls.Button ButtonSelect;

		protected System.Web.UI.WebControls.CheckBox chkType;

		protected System.Web.UI.WebControls.DropDownList tType;

		protected System.Web.UI.WebControls.CheckBox chkPriority;

		protected System.Web.UI.WebControls.DropDownList tPriority;

		protected System.Web.UI.WebControls.Label Label2;

		protected System.Web.UI.WebControls.TextBox txtTitle;

		protected System.Web.UI.WebControls.Label lblDescribe;

		protected System.Web.UI.WebControls.TextBox txtDescribe;

		protected System.Web.UI.WebControls.Label Label3;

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

		public WebClassOne.AboutNotes NoteList=new WebClassOne.AboutNotes();
		public WebClassOne.AboutType TypeList=new WebClassOne.AboutType();
		public WebClassOne.AboutPriority PriorityList=new WebClassOne.AboutPriority();
        /// <summary>
        /// Filled only by the two query handlers; it is a new empty set on every request.
        /// </summary>
        private DataSet dsNotes = new DataSet();



		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Session["jusername"]==null)
				{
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
				// Text and value both come from tName, so the filter sends names, not ids; the
				// priority list below does the same.
				tType.DataValueField=tTypeList.Tables["tType"].Columns["tName"].ToString();
				tType.DataBind();
				DataSet tPriorityList;
				tPriorityList=new DataSet();
				tPriorityList=PriorityList.PriorityList("tPriority");
				tPriority.DataSource=tPriorityList.Tables["tPriority"].DefaultView;
				tPriority.DataTextField=tPriorityList.Tables["tPriority"].Columns["tName"].ToString();
				tPriority.DataValueField=tPriorityList.Tables["tPriority"].Columns["tName"].ToString();
				tPriority.DataBind();	
				// Seeds the session receiver list with the sender box's current text each time the
				// page is first loaded.
				Session["ReceiverList"]=txtAddresser.Text;
				Session["IsValid"]=0;
				// The click first runs the client-side openModeSelect before the form posts back.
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

		/// <summary>
		/// Encodes the title, then wraps it in red for status "1" and green for "2"; any other
		/// status, null included, returns the encoded text alone.
		/// </summary>
		public string GetName(string tTitleA,string tStatusA)
		{
			tTitleA=HttpUtility.HtmlEncode(tTitleA);
			switch(tStatusA)
			{
				case "1":
					return "<FONT color=red>"+tTitleA+"</FONT>";
				case "2":
					return "<FONT color=green>"+tTitleA+"</FONT>";
				case "3":
					return tTitleA;
				default:
					return tTitleA;
			}
		}
		/// <summary>
		/// Output comes only from fixed strings, so no encoding is needed; any status other than
		/// "1", "2", "3" or "6" gets the "9" label.
		/// </summary>
		public string GetStatus(string tStatusA)
		{
			switch(tStatusA)
			{
				case "1":
					return "<FONT color=red>1未阅</FONT>";
				case "2":
					return "<FONT color=green>2已阅</FONT>";
				case "3":
					return "3回复";
				case "6":
					return "6新建";
				default:
					return "9归档";
			}
		}
		/// <summary>
		/// Returns the encoded sender and the status joined by a slash, for example "abc" with "9"
		/// giving "abc/9"; an unknown or null status falls back to "/6".
		/// </summary>
		public string Get_Status_With_iTaskNo_tAddresser(string tTaskNoA,string tAddresserA,string tStatusA)
		{
			tAddresserA=HttpUtility.HtmlEncode(tAddresserA);
			switch(tStatusA)
			{
				case "1":
					return "<FONT color=red>"+tAddresserA+"/1</FONT>";
				case "2":
					return "<FONT color=green>"+tAddresserA+"/2</FONT>";
				case "3":
					return tAddresserA+"/3";
				case "6":
					return tAddresserA+"/6";
				case "9":
					return tAddresserA+"/9";
				default:
					return tAddresserA+"/6";
			}
		}
		/// <summary>
		/// This overload takes two strings, so it does not hide Object.GetType().
		/// </summary>
		public string GetType(string tTypeA,string tStatusA)
		{
			tTypeA=HttpUtility.HtmlEncode(tTypeA);
			switch(tStatusA)
			{
				case "1":
					return "<FONT color=red>"+tTypeA+"</FONT>";
				case "2":
					return "<FONT color=green>"+tTypeA+"</FONT>";
				case "3":
					return tTypeA;
				default:
					return tTypeA;
			}
		}
		public string GetPriority(string tPriorityA,string tStatusA)
		{
			tPriorityA=HttpUtility.HtmlEncode(tPriorityA);
			switch(tStatusA)
			{
				case "1":
					return "<FONT color=red>"+tPriorityA+"</FONT>";
				case "2":
					return "<FONT color=green>"+tPriorityA+"</FONT>";
				case "3":
					return tPriorityA;
				default:
					return tPriorityA;
			}
		}
		/// <summary>
		/// The date arrives as a string and is encoded like the other fields before colouring.
		/// </summary>
		public string GetUpdtDate(string tUpdtDateA,string tStatusA)
		{
			tUpdtDateA=HttpUtility.HtmlEncode(tUpdtDateA);
			switch(tStatusA)
			{
				case "1":
					return "<FONT color=red>"+tUpdtDateA+"</FONT>";
				case "2":
					return "<FONT color=green>"+tUpdtDateA+"</FONT>";
				case "3":
					return tUpdtDateA;
				default:
					return tUpdtDateA;
			}
		}

		protected void ButtonOK_Click(object sender, System.EventArgs e)
		{
			string tStartDateA="",tEndDateA="";
			string tStatusA="";
			// The status filter passed to NotesQuery is fixed at "2" here and in DataGrid_Page.
			tStatusA="2";
			tStartDateA=txtDate1.Text;tEndDateA=txtDate2.Text;
			// An eight-character date gets hyphens at positions 4 and 7: "12345678" becomes
			// "1234-5678" and then "1234-56-78"; any other length is passed as typed.
			if(tStartDateA.Length==8)
			{
				tStartDateA=tStartDateA.Insert(4,"-");tStartDateA=tStartDateA.Insert(7,"-");
				// Writing the hyphenated form back lets DataGrid_Page reuse it without
				// reformatting.
				txtDate1.Text=tStartDateA;
			}
			
			if(tEndDateA.Length==8)
			{
				tEndDateA=tEndDateA.Insert(4,"-");tEndDateA=tEndDateA.Insert(7,"-");
				txtDate2.Text=tEndDateA;
			}
			// The two check box flags tell NotesQuery whether to apply the type and priority
			// values.
			dsNotes=NoteList.NotesQuery("tNoteList",txtAddresser.Text,txtTitle.Text,
				txtDescribe.Text,tType.SelectedValue,tPriority.SelectedValue,tStartDateA,
				tEndDateA,tStatusA,Session["jusername"].ToString(),chkType.Checked,chkPriority.Checked);
			// A new search always starts from the first page.
			DataGrid.CurrentPageIndex=0;
			DataGrid.DataSource=dsNotes.Tables["tNoteList"];
			DataGrid.DataBind();
			ShowStats();
		}
		public void DataGrid_Page(Object sender, DataGridPageChangedEventArgs e)
		{
			string tStartDateA="",tEndDateA="";
			string tStatusA="";
			// The page index must be set before DataBind for the grid to show the requested page.
			DataGrid.CurrentPageIndex= e.NewPageIndex;
			tStatusA="2";
			// The date boxes are read as they stand; after a search they already hold the
			// hyphenated form.
			tStartDateA=txtDate1.Text;tEndDateA=txtDate2.Text;
			dsNotes=NoteList.NotesQuery("tNoteList",txtAddresser.Text,txtTitle.Text,
				txtDescribe.Text,tType.SelectedValue,tPriority.SelectedValue,tStartDateA,
				tEndDateA,tStatusA,Session["jusername"].ToString(),chkType.Checked,chkPriority.Checked);
			DataGrid.DataSource=dsNotes.Tables["tNoteList"];
			DataGrid.DataBind();
			ShowStats();
		}
		private void ShowStats()
		{
			nPage=DataGrid.CurrentPageIndex+1;
			lblCurrentIndex.Text="当前页：<font color=\"red\"><b>" + nPage + "</b>";
			lblPageCount.Text="总页数：<b>" + DataGrid.PageCount + "</b>" ;
			// Counts every row the query returned, across all pages.
			lblPageSize.Text="总记录数：<b>" + dsNotes.Tables["tNoteList"].Rows.Count.ToString() + "</b>" ;
		}

		private void rdoSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		public void chkType_CheckedChanged(Object sender,System.EventArgs e)
		{
			// The list's enabled state follows the check box, which is also the flag sent to
			// NotesQuery.
			if(chkType.Checked==true)
			{
				tType.Enabled=true;
			}
			else
			{
				tType.Enabled=false;
			}
		}
		public void chkPriority_CheckedChanged(Object sender,System.EventArgs e)
		{
			if(chkPriority.Checked==true)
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

		protected void txtAddresser_TextChanged(object sender, System.EventArgs e)
		{
		
		}

	}
}
