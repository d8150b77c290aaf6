/*
 * Admin page that lists operators in a grid, after the same Session login check as the other admin
 * pages.
 */
using System;
using System.Data;

using WebClassOne;

namespace WebNote.AboutAdmin.AdminUser
{
	/// <summary>
	/// admin_User 的摘要说明：列表，可进入编辑、删除。
	/// </summary>
	public class admin_User : System.Web.UI.Page
	{
		public AboutUserN recordlist=new AboutUserN();
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.DataGrid DataGridAdmin;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			//防范非法入侵
			if (Session["loginname"] == null)
				Response.Redirect("../logine.aspx");
		
			// "0" lists invalid operators too, grouped by department and then by name.
			DataSet Datas=recordlist.UserList("tUser","0");
			DataGridAdmin.DataSource=Datas.Tables["tUser"];
			DataGridAdmin.DataBind();
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{    
		}
		#endregion
	}
}
