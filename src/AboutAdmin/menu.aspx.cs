/*
 * Code-behind for the admin menu page, which only sends visitors without Session["loginname"] to
 * the login page; its links and embedded menu control carry no server-side logic here.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace WebNote.AboutAdmin
{
	/// <summary>
	/// menu 的摘要说明。
	/// </summary>
	public class menu : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.HyperLink hplMain;
		protected System.Web.UI.WebControls.HyperLink HyperLink6;
		/// <summary>
		/// Menu1 is typed as the menu class from WebNote.AboutAdminData, which is a different type
		/// from this page class despite the shared name.
		/// </summary>
		protected WebNote.AboutAdminData.menu Menu1;
		protected System.Web.UI.WebControls.HyperLink hplPassEdit;
		protected System.Web.UI.WebControls.HyperLink hplAdmin;
		protected System.Web.UI.WebControls.HyperLink HyperLink4;
		protected System.Web.UI.WebControls.HyperLink hplDepart;
		protected System.Web.UI.WebControls.HyperLink hplPriority;
		protected System.Web.UI.WebControls.HyperLink hplType;
		protected System.Web.UI.WebControls.HyperLink hplUser;
		protected System.Web.UI.WebControls.HyperLink hplGroup;
		protected System.Web.UI.WebControls.HyperLink hplBroadcast;
		protected System.Web.UI.WebControls.HyperLink hplLogout;
		protected System.Web.UI.WebControls.HyperLink hplHome;
		protected System.Web.UI.WebControls.Label Label1;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Because this page sits directly in AboutAdmin, the plain relative path reaches the
			// same logine.aspx that the subfolder pages reach with "../".
			if (Session["loginname"] == null)
				Response.Redirect("logine.aspx");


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


	}
}
