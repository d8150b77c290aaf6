/*
 * Saves a mail group's membership. On first load it fills a checkbox list with user names, and on
 * submit it clears the group's existing members and re-adds each ticked user. GroupAdd does the
 * deletes and inserts, and UserList supplies the names. Result carries the status of the last call
 * into the choice between showing success and redirecting. Session["loginname"] must be set, or
 * the request is redirected before any data is read.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;
using WebClassOne;

namespace WebNote.AboutAdmin.AdminGroup
{
	/// <summary>
	/// admin_Group_add 的摘要说明。
	/// </summary>
	public class admin_Group_add : System.Web.UI.Page
	{
		public AboutGroup GroupAdd=new AboutGroup();
		public AboutUserN UserList=new AboutUserN();
		public int	Result;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label lblGroup;
		protected System.Web.UI.WebControls.TextBox txtGroupName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label lblMember;
		protected System.Web.UI.WebControls.CheckBoxList cblUserList;
		protected System.Web.UI.WebControls.Button btnOK;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.HyperLink hplGroupAdd;
		protected System.Web.UI.WebControls.HyperLink hplGroup;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			//防范非法入侵
			if (Session["loginname"] == null)
				Response.Redirect("../logine.aspx");
			if (!IsPostBack)
			{
				DataSet RecordListDataSet = new DataSet();
				// Session["IsValid"] is passed through as the list filter; if that key is missing,
				// ToString throws before anything is bound.
				RecordListDataSet = UserList.UserList("tUserList",Session["IsValid"].ToString() );
				cblUserList.DataSource = RecordListDataSet.Tables["tUserList"].DefaultView;
				cblUserList.DataTextField=RecordListDataSet.Tables["tUserList"].Columns["tUserName"].ToString();
				// Text and value are both the user name, so the Value read in btnOK_Click is the
				// name sent to GroupUserAdd.
				cblUserList.DataValueField =RecordListDataSet.Tables["tUserList"].Columns["tUserName"].ToString();
				cblUserList.DataBind();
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
			// Removing the old members first makes the save a full replace, so unticked users drop
			// out of the group.
			Result = GroupAdd.GroupUserDel(txtGroupName.Text.Trim());
			for (int i=0; i < cblUserList.Items.Count; i++)
			{
				if (cblUserList.Items[i].Selected)
				{
					// Result is overwritten on each add, so only the last selected user's insert
					// decides the message; with no user ticked, the delete's result decides
					// instead.
					Result=GroupAdd.GroupUserAdd(txtGroupName.Text.Trim(),cblUserList.Items[i].Value);
				}
			}
			if (Result == 1)
			{
				lblMessage.Text = "邮件组添加成功，";
			}
			else
			{
				//用户没有权限，跳转回登录页面
				Response.Redirect("../login.aspx");
					
			}

		}
	}
}
