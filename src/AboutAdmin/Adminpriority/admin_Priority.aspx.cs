/*
 * Lists priority records in DataGridAdmin, rebinding from PriorityList on every request after
 * sending sessions without a login name to the login page. GetPower turns a power code into a
 * display label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebNote.AboutAdmin.AdminPriority
{
	/// <summary>
	/// admin_priority 的摘要说明。
	/// </summary>
	public class admin_priority : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.DataGrid DataGridAdmin;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		public WebClassOne.AboutPriority recordlist=new WebClassOne.AboutPriority();

		/// <summary>
		/// Only "0" gives the ordinary-operator label; any other value, an empty string included,
		/// gives the senior-administrator label.
		/// </summary>
		public string GetPower(string power)
		{
			if (power=="0")
				return "普通操作员";
			else
				return "高级管理员";
		}
		protected void Page_Load(object sender, System.EventArgs e)
		{
		
			if(Session["loginname"]!=null)
			{
			}
			else
			{
				Response.Redirect("../logine.aspx");
			}
			// There is no IsPostBack check, so the grid's data is fetched again on each load,
			// postbacks included.
			DataSet ds=recordlist.PriorityList("tPriority");
			DataGridAdmin.DataSource=ds.Tables["tPriority"];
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
