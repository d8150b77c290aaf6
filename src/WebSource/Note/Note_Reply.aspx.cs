/*
 * Reply page for a note. The first GET checks the session user with NoteUserExits, shows the note
 * read-only and prefills the recipient box from GetAddresserWT. The user can extend the recipients
 * through tTmp, whose comma list is merged into tAddressee without duplicates. ButtonOK validates
 * the input, stops if CheckAddressee returns an empty string, then posts the reply through
 * NoteReply.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

namespace WebNote.WebSource.Note
{
	/// <summary>
	/// Note_Reply 的摘要说明。
	/// </summary>
	public class Note_Reply : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblReply;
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
		protected System.Web.UI.WebControls.TextBox tAddressee;
		protected System.Web.UI.WebControls.Button ButtonSelect;
		protected System.Web.UI.WebControls.Label lblTitle;
		protected System.Web.UI.WebControls.Label tTitle;
		protected System.Web.UI.WebControls.Label iTaskNo;
		protected System.Web.UI.WebControls.Label iId;
		protected System.Web.UI.WebControls.Label lblDescribe;
		protected FredCK.FCKeditorV2.FCKeditor tDescribe;
		protected System.Web.UI.WebControls.TextBox tTmp;
		protected System.Web.UI.WebControls.Label lblNote;
		protected System.Web.UI.WebControls.TextBox tNote;
		protected System.Web.UI.WebControls.Button ButtonOK;
		protected System.Web.UI.WebControls.Label lblMessage;

		public WebClassOne.AboutNotes NoteDet=new WebClassOne.AboutNotes();
		protected System.Web.UI.WebControls.Label lblReplay;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["jusername"]==null)
			{
				Response.Redirect("login.aspx");
			}
			else
			{

				// Loading only on the first GET keeps postbacks from resetting recipients the user
				// has edited.
				if(IsPostBack==false)
				{
					if(NoteDet.NoteUserExits(Convert.ToString(Request.QueryString["id"]),Session["jusername"].ToString())==0)//只有发件人和收件人可以打开任务
						Response.Redirect("login.aspx");
					DataSet ds=new DataSet();
					ds=NoteDet.NoteDetail("tNoteList",Convert.ToInt32(Request.QueryString["id"]));
					tAddresser.Text=HttpUtility.HtmlEncode(ds.Tables["tNoteList"].Rows[0][0].ToString());
					dUpdtDate.Text=ds.Tables["tNoteList"].Rows[0][1].ToString();
					dOpenDate.Text=ds.Tables["tNoteList"].Rows[0][2].ToString();
					tType.Text=ds.Tables["tNoteList"].Rows[0][3].ToString();
					tPriority.Text=ds.Tables["tNoteList"].Rows[0][4].ToString();
					tTitle.Text=HttpUtility.HtmlEncode(ds.Tables["tNoteList"].Rows[0][5].ToString());
					tDescribe.Value=ds.Tables["tNoteList"].Rows[0][6].ToString();
					iTaskNo.Text=ds.Tables["tNoteList"].Rows[0][7].ToString();
					iId.Text=Request.QueryString["id"];
					tAddressee.Text=NoteDet.GetAddresserWT(iTaskNo.Text);
					// The recipient list is mirrored into the session as ReceiverList, and
					// tAddressee_TextChanged refreshes it when the box changes on a postback.
					Session["ReceiverList"]=tAddressee.Text;
					Session["IsValid"]=1;
					// The selection button runs the client function openModeSelect on click.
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
			lblMessage.Text="";
			int Result;
			// Both checks run, so an empty recipient box and empty text give both messages
			// together; any message stops the reply.
			if(tAddressee.Text=="")
				{
					lblMessage.Text+="收件人不能为空！";
				}
			if(tNote.Text=="")
				{
					lblMessage.Text+="内容不能为空！";
				}
			if(lblMessage.Text !="")
			{}
			else
			{
				// An empty string from CheckAddressee stops the reply with a message that only the
				// sender may remove recipients.
				string cmpSignal =NoteDet.CheckAddressee(iTaskNo.Text, tAddressee.Text);
				if(cmpSignal!= "")
					{
						Result=1;
					}
				else
				{
					Result=0;
					lblMessage.Text="非发件人不能删除收件人!";
					return;
				}
				if(Result==1)
				{
					// A result of 1 redirects to user_Notes.aspx, and anything else goes to the
					// login page.
					Result=NoteDet.NoteReply(iTaskNo.Text,tNote.Text,"0",Session["jusername"].ToString(),tAddressee.Text);
					if(Result==1)
					{
						Response.Redirect("user_Notes.aspx");
						lblMessage.Text="任务回复成功!";
					}
					else
						Response.Redirect("login.aspx");
				}
			}

		}

		protected void tNote_TextChanged(object sender, System.EventArgs e)
		{

		}


		protected void tDescribe_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		protected void ButtonSelect_Click(object sender, System.EventArgs e)
		{

		}

	
		/// <summary>
		/// Merges a comma-terminated list from tTmp into tAddressee and skips names already
		/// present. For example, tAddressee "carl" with tTmp "amy,carl," gives "carl,amy".
		/// </summary>
		protected void tTmp_TextChanged(object sender, System.EventArgs e)
		{
			int i=0;
			string ReceiverList, Receiver;
			string a=tAddressee.Text;
			ReceiverList=tTmp.Text;
			do
			{
				// Each pass cuts the text before the next comma, so the list must end with a
				// comma: without one, IndexOf gives -1 and Substring throws.
				i=ReceiverList.IndexOf(",");
				Receiver=ReceiverList.Substring(0,i);
				ReceiverList=ReceiverList.Substring(i+1);
				// Wrapping both sides in commas matches whole names only, so "al" is not found
				// inside ",carl,".
				i=(","+a+",").IndexOf(","+Receiver+",");
				if (i ==-1)
				{
					// Empty names from doubled commas are skipped. An empty tAddressee gives a
					// leading comma, as in ",amy".
					if (Receiver !="")
					{
						a=a+","+Receiver;
					}
				}

			}while(ReceiverList!="");
			
			tAddressee.Text=a;
		}

		protected void tAddressee_TextChanged(object sender, System.EventArgs e)
		{
			Session["ReceiverList"]=tAddressee.Text;
		}
	}
}
