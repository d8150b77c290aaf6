using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebClassOne;

namespace WebNote.AboutAdmin.Admin
{
	public class admin_admin_del : System.Web.UI.Page
	{
		public AboutAdminD recordel=new AboutAdminD();
		public int DelResultCount,DelResult,DelPower;
	
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (Session["loginname"]==null)
				Response.Redirect("../logine.aspx");
			if (Convert.ToString(Session["adminpower"])!="1")//只有高级管理员可以删除管理员
				Response.Redirect("../login.aspx");
			if(Request.Form["admincheck"]!=Convert.ToString(Session["admincheck"]))//本页按“确认删除”提交后才删除
				return;

			DelResultCount=recordel.DelAdminCount("Admin_Infor");
					
			DataSet ds=new DataSet();
			ds=recordel.DelAdminDetail(Convert.ToInt32(Request.QueryString["id"]),"Admin_Infor");
			if (ds.Tables["Admin_Infor"].Rows.Count>0)
				DelPower=Convert.ToInt32(ds.Tables["Admin_Infor"].Rows[0][4]);
			if (DelResultCount==1 && DelPower==1)
				Label6.Text="删除失败!不能删除最后一个高级管理员!";
			else
			{
				DelResult=recordel.DelAdmin(Convert.ToInt32(Request.QueryString["id"]));
				if (DelResult==1)
					Label6.Text="删除成功!";
				else
					Response.Redirect("admin_admin.aspx");
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion
	}
}
