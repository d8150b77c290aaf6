/*
 * Shows one task, chosen by the id in the query string, and lets the user archive it with a note.
 * Page_Load redirects anyone without a session or not linked to the task, then fills the labels
 * from NoteDetail on every request, postbacks included. The task number read here is kept in
 * iTaskNo, and ButtonOK_Click passes it, not the query id, to NoteClose. The button asks for
 * confirmation in the browser before posting.
 */
using System;
using System.Data;

namespace WebNote.WebSource.Note
{
	/// <summary>
	/// Note_Close 的摘要说明
	/// </summary>
	public class Note_Close : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected System.Web.UI.WebControls.Label Label1;

		protected WebNote.AboutNote.userboardMenu UserboardMenu1;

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

		protected System.Web.UI.WebControls.Label lblTitle;

		protected System.Web.UI.WebControls.Label tTitle;

		protected System.Web.UI.WebControls.Label iTaskNo;

		protected System.Web.UI.WebControls.Label iId;

		protected System.Web.UI.WebControls.Label lblDescribe;

		protected System.Web.UI.WebControls.TextBox tDescribe;

		protected System.Web.UI.WebControls.Label lblNote;

		protected System.Web.UI.WebControls.TextBox tNote;

		protected System.Web.UI.WebControls.Button ButtonOK;

		protected System.Web.UI.WebControls.Label lblMessage;

		protected System.Web.UI.WebControls.Label lblReplay;

		public WebClassOne.AboutNotes NoteDet=new WebClassOne.AboutNotes();
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Session["jusername"]==null)
				{
					Response.Redirect("login.aspx");
				}
			else
			{
				// The id is passed as a string here but converted to an integer for NoteDetail; a
				// result of 0 blocks the page.
				if(NoteDet.NoteUserExits(Convert.ToString(Request.QueryString["id"]),Session["jusername"].ToString())==0)//只有发件人和收件人可以打开任务
					Response.Redirect("login.aspx");
				DataSet dsDetail=new DataSet();
				// Column order assumed below: 0 sender, 1 update date, 2 open date, 3 type, 4
				// priority, 5 title, 6 description, 7 task number; Rows[0] needs at least one row.
				dsDetail=NoteDet.NoteDetail("tNoteList",Convert.ToInt32(Request.QueryString["id"]));
				tAddresser.Text=dsDetail.Tables["tNoteList"].Rows[0][0].ToString();
				dUpdtDate.Text=dsDetail.Tables["tNoteList"].Rows[0][1].ToString();
				dOpenDate.Text=dsDetail.Tables["tNoteList"].Rows[0][2].ToString();
				tType.Text=dsDetail.Tables["tNoteList"].Rows[0][3].ToString();
				tPriority.Text=dsDetail.Tables["tNoteList"].Rows[0][4].ToString();
				// The task number in column 7 is turned into the addressee list, and the result is
				// HTML-encoded because a Label writes its text unescaped.
				tAddressee.Text=Server.HtmlEncode(NoteDet.GetAddresseeWT(dsDetail.Tables["tNoteList"].Rows[0][7].ToString()));
				tTitle.Text=Server.HtmlEncode(dsDetail.Tables["tNoteList"].Rows[0][5].ToString());
				tDescribe.Text=dsDetail.Tables["tNoteList"].Rows[0][6].ToString();
				// ButtonOK_Click reads the task number from this label when closing.
				iTaskNo.Text=dsDetail.Tables["tNoteList"].Rows[0][7].ToString();
				iId.Text=Request.QueryString["id"];
				// The default note is set only on the first request so the user's own text
				// survives the postback.
				if(!IsPostBack)
					tNote.Text="文件归档";
				// Returning false from the confirm dialog cancels the form submit, so a cancelled
				// click never reaches ButtonOK_Click.
				ButtonOK.Attributes.Add("onclick","return confirm('确认归档吗?')");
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
			// Because the label is cleared just before the test, the else branch runs on every
			// click.
			lblMessage.Text="";
			if(!(lblMessage.Text==""))
			{
			}
			else
			{
				int nResult=NoteDet.NoteClose(iTaskNo.Text,tNote.Text,Session["jusername"].ToString());
				// Any result of 1 or more counts as success and sends the user to My_Notes.aspx.
				if(nResult>=1)
				{
					lblMessage.Text="任务归档成功!";
					Response.Redirect("My_Notes.aspx");
				}
				else
				{
					Response.Redirect("login.aspx");
				}
			}
		}

		protected void tNote_TextChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
