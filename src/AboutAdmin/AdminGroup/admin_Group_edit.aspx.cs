/*
 * Edits the membership of the mail group named by the id query string. The first GET lists all
 * users as check boxes and ticks those found in the group's comma-separated member string. btnOK
 * then clears the group through GroupUserDel and adds back every ticked user. The group name lives
 * HTML-encoded in txtGroupName between requests and is decoded before each data call.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebNote.AboutAdmin.AdminGroup
{
	/// <summary>
	/// admin_Group_edit 的摘要说明。
	/// </summary>
	public class admin_Group_edit : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label lblGroupName;
		protected System.Web.UI.WebControls.Label txtGroupName;
		protected System.Web.UI.WebControls.Label lblGroupMember;
		protected System.Web.UI.WebControls.CheckBoxList cblUserList;
		protected System.Web.UI.WebControls.Button btnOK;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.HyperLink hplEdit;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		
		public WebClassOne.AboutGroup GroupEdit=new WebClassOne.AboutGroup();
		public WebClassOne.AboutUserN UserList=new WebClassOne.AboutUserN();
		private int Result;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["loginname"]!=null)
			{
			}
			else
			{
				Response.Redirect("../logine.aspx");
			}
			if(!IsPostBack)
			{
				txtGroupName.Text=HttpUtility.HtmlEncode(Convert.ToString(Request.QueryString["id"]));
				DataSet dsUserList=new DataSet();
				// Session["IsValid"] starts at 0 for each session and is set to 1 by the note
				// reply page; here it is passed to UserList as text.
				dsUserList=UserList.UserList("tUserList",Session["IsValid"].ToString());
				cblUserList.DataSource=dsUserList.Tables["tUserList"].DefaultView;
				cblUserList.DataTextField=dsUserList.Tables["tUserList"].Columns["tUserName"].ToString();
				cblUserList.DataValueField=dsUserList.Tables["tUserList"].Columns["tUserName"].ToString();
				cblUserList.DataBind();

				
				string ls_Member=GroupEdit.Get_Member(HttpUtility.HtmlDecode(txtGroupName.Text));

				for(int i=0;i<=cblUserList.Items.Count-1;i++)
				{
			
					// Only a trailing comma is appended, so a name matches only when a comma
					// precedes it. For example, ",amy,bob" becomes ",amy,bob," and user bob is
					// found at index 4.
					int iIndex = (ls_Member+",").IndexOf(","+cblUserList.Items[i].Value+",");
					if(iIndex >=0)
						cblUserList.Items[i].Selected=true;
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

	
		protected void btnOK_Click(object sender, System.EventArgs e)
		{
			TABLE2.Visible=true;

			// Members are replaced, not merged: the group is emptied first, so unticked users drop
			// out.
			Result=GroupEdit.GroupUserDel(HttpUtility.HtmlDecode(txtGroupName.Text.Trim()));
			for(int i=0;i<cblUserList.Items.Count;i++)
			{
				if(cblUserList.Items[i].Selected)
				{
					Result=GroupEdit.GroupUserAdd(HttpUtility.HtmlDecode(txtGroupName.Text.Trim()),cblUserList.Items[i].Value);
				}
			}
			// Result holds only the last call, which is the final add, or the clearing call when
			// nothing is ticked. A value of 1 shows the message, and anything else redirects to
			// the login page.
			if(Result==1)
				lblMessage.Text="邮件组更新成功，";
			else
				Response.Redirect("../login.aspx");
		}
	}
}
