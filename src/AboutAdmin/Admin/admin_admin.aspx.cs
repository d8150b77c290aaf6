/*
 * Lists the administrator accounts in a grid for a signed-in administrator and turns each
 * account's power code into a display label. Page_Load checks the session, loads the list through
 * recordlist and binds it on every request.
 */
using System;
using System.Data;

namespace WebNote.AboutAdmin.Admin
{
	/// <summary>
	/// admin_admin 的摘要说明。
	/// </summary>
	public class admin_admin : System.Web.UI.Page
	{

		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected System.Web.UI.WebControls.DataGrid DataGridAdmin;

		protected System.Web.UI.WebControls.HyperLink HyperLink1;

		public WebClassOne.AboutAdminD recordlist=new WebClassOne.AboutAdminD();
		/// <summary>
		/// Maps the power code "0" to the first label; any other value, null included, gets the
		/// second label.
		/// </summary>
		public string GetPower(string power)
		{
			if(power=="0")
				return "普通操作员";
			else
				return "高级操作员";
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Session["loginname"]!=null)
				{
				}
			else
			{
				// Redirect with one argument ends the response, so an anonymous visitor never
				// reaches the data binding below.
				Response.Redirect("../logine.aspx");
			}
            // The table name passed in is the one read back on the next line, so the two strings
            // must stay equal.
            DataSet dsBroad = recordlist.AdminList("Admin_Infor");
			DataGridAdmin.DataSource=dsBroad.Tables["Admin_Infor"];
			DataGridAdmin.DataBind();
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

		protected void DataGridAdmin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
