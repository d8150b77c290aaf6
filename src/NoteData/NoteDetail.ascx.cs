/*
 * User control that shows one note. Page_Load checks the session user with NoteUserExits and loads
 * the note named by the id query string into labels and the rich-text box. It shows or hides the
 * reply, modify and archive controls by note status and by whether the viewer is the sender, calls
 * NoteHaveRead and binds the log grid. All of this runs on every request, postbacks included,
 * before cmdClose_Click archives the note.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

namespace WebNote.NoteData
{
	/// <summary>
	///NoteDetail 的摘要说明。
	/// </summary>
	public class NoteDetail : System.Web.UI.UserControl
	{
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox tContent;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator3;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE3;
        protected System.Web.UI.WebControls.Label lblHead;
        protected System.Web.UI.WebControls.Label lblAddresser;
        protected System.Web.UI.WebControls.Label tAddresser;
        protected System.Web.UI.WebControls.Label lblUpdtDate;
        protected System.Web.UI.WebControls.Label dUpdtDate;
        protected System.Web.UI.WebControls.Label lblOpenDate;
        protected System.Web.UI.WebControls.Label dOpenDate;
        protected System.Web.UI.WebControls.Label lblType;
        protected System.Web.UI.WebControls.Label tType;
        protected System.Web.UI.WebControls.Label lblPriority;
        protected System.Web.UI.WebControls.Label tPriority;
        protected System.Web.UI.WebControls.Label lblAddressee;
        protected System.Web.UI.WebControls.Label tAddressee;
        protected System.Web.UI.WebControls.Label iTaskNo;
        protected System.Web.UI.WebControls.Label iId;
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Label tTitle;
        protected System.Web.UI.WebControls.Label lblDescribe;
        protected FredCK.FCKeditorV2.FCKeditor tDescribe;
        protected System.Web.UI.WebControls.DataGrid DataGrid;
        protected System.Web.UI.WebControls.Label lblReply;
        protected System.Web.UI.WebControls.Label lblModify;
        protected System.Web.UI.WebControls.Label lblClose;
        protected System.Web.UI.WebControls.Button cmdClose;

		public WebClassOne.AboutNotes NoteDet = new WebClassOne.AboutNotes();
		/// <summary>
		/// Filled by DataBindA and bound to the log grid.
		/// </summary>
		private DataSet dsLog=new DataSet();

		public string Get_Addressee_With_iTaskNo (string tTaskNoA )
		{
			return NoteDet.GetAddresseeWT(tTaskNoA);
		}

        /// <summary>
        /// Maps an action code to its label: "1" and "6" both give a new label, "2" read and "3"
        /// replied. Any other value, null included, falls to "9归档".
        /// </summary>
        public string GetAct(string tActA)
        {
            switch (tActA)
            {
                case "1":
                    return "1新建" ;
                case "2":
                    return "2已阅" ;
                case "3":
                    return "3回复" ;
                case "6":
                    return "6新建" ;
                default :
                    return "9归档" ;

            }
        }


		public string Get_Addressee_With_iTaskNoiNo (string tTaskNoA,string tNoA )
		{
			return NoteDet.GetAddresseeWTN(tTaskNoA,tNoA);
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["jusername"]==null)
			{
				Response.Redirect("login.aspx");
			}
			else
			{
				// A result of 0 ends the request through the redirect, so nothing below runs.
				if(NoteDet.NoteUserExits(Convert.ToString(Request.QueryString["id"]),Session["jusername"].ToString())==0)//只有发件人和收件人可以打开任务
					Response.Redirect("login.aspx");
				DataSet ds=new DataSet();
				ds=NoteDet.NoteDetail("tNoteList",Convert.ToInt32(Request.QueryString["id"]));
				// Row 0 is read by position: 0 sender, 1 update date, 2 open date, 3 type, 4
				// priority, 5 title, 6 description, 7 task number, 8 status.
				tAddresser.Text=ds.Tables["tNoteList"].Rows[0][0].ToString();
				dUpdtDate.Text=ds.Tables["tNoteList"].Rows[0][1].ToString();
				dOpenDate.Text=ds.Tables["tNoteList"].Rows[0][2].ToString();
				tType.Text=ds.Tables["tNoteList"].Rows[0][3].ToString();
				tPriority.Text=ds.Tables["tNoteList"].Rows[0][4].ToString();
				// Recipients are looked up by task number, not note id, and HTML-encoded for the
				// label.
				tAddressee.Text=HttpUtility.HtmlEncode(NoteDet.GetAddresseeWT(ds.Tables["tNoteList"].Rows[0][7].ToString()));
				// HtmlEncode leaves an empty string empty, so with no recipients the current user
				// is shown instead.
				if(tAddressee.Text=="")
				{
					tAddressee.Text=Session["jusername"].ToString();
				}
				tTitle.Text=HttpUtility.HtmlEncode(ds.Tables["tNoteList"].Rows[0][5].ToString());
				tDescribe.Value=ds.Tables["tNoteList"].Rows[0][6].ToString();
				iTaskNo.Text=ds.Tables["tNoteList"].Rows[0][7].ToString();
				iId.Text=Request.QueryString["id"];
				lblClose.Visible=false;
				// Cancelling the confirm dialog cancels the postback, so cmdClose_Click runs only
				// after the user agrees.
				cmdClose.Attributes.Add("onclick","return confirm('确认归档吗?')");
                // Status "9" hides the reply, modify and archive controls and skips
                // Update_Note_Status.
                if (ds.Tables["tNoteList"].Rows[0][8].ToString() == "9")
                {
                    lblReply.Visible = false;
                    lblModify.Visible = false;
                    cmdClose.Visible = false;
                }
                else
                {
                    // The sender keeps modify and archive but not reply; anyone else keeps reply
                    // only.
                    if (tAddresser.Text == Session["jusername"].ToString())
                    {
                        lblReply.Visible = false;
                    }
                    else
                    {
                        lblModify.Visible = false;
                        cmdClose.Visible = false;
                    }
    				// Runs on postbacks too, so NoteHaveRead is called again each time the page
    				// posts back.
    				Update_Note_Status();
                }
				DataBindA();
			}
		}

		/// <summary>
		/// Reloads the log for this note id, as seen by the session user, on every call.
		/// </summary>
		public void DataBindA()
		{
			dsLog=NoteDet.NoteLog("tNoteLog",Convert.ToString(Request.QueryString["id"]),Session["jusername"].ToString());
			DataGrid.DataSource = dsLog.Tables["tNoteLog"];
			DataGrid.DataBind();	
		}


		public void Update_Note_Status()
		{
			int Result=NoteDet.NoteHaveRead(iTaskNo.Text,Session["jusername"].ToString());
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

		protected void DataGrid_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		protected void cmdClose_Click(object sender, System.EventArgs e)
		{
			// Passes the remark "文件归档". Any result of 1 or more returns to My_Notes.aspx;
			// otherwise the user goes to the login page.
			int Result=NoteDet.NoteClose(iTaskNo.Text,"文件归档",Session["jusername"].ToString());
			if(Result>=1)
			{
				Response.Redirect("My_Notes.aspx");
			}
			else
			{
				Response.Redirect("login.aspx");
			}
		}
	}
}
