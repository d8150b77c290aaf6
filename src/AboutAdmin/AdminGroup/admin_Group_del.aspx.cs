/*
 * Deletes a group whose name arrives in the id query string, passing it to GroupUserDel as text
 * rather than a number. The delete runs only when the posted admincheck value equals the session
 * token set at login. A result of 1 fills lblMessage, other results redirect to admin_Group.aspx,
 * and a session without a login name goes to the login page.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebNote.AboutAdmin.AdminGroup
{
	/// <summary>
	/// admin_Group_del 的摘要说明。
	/// </summary>
	public class admin_Group_del : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.HyperLink hplGroup;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;

		public WebClassOne.AboutGroup GroupDel=new WebClassOne.AboutGroup();
		public int DelResult;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["loginname"]!=null)
			{
			}
			else
			{
				Response.Redirect("../logine.aspx");
			}
			if(Request.Form["admincheck"]!=Convert.ToString(Session["admincheck"]))//本页按“确认删除”提交后才删除
				return;
			// Convert.ToString passes a missing id on as null instead of failing.
			DelResult=GroupDel.GroupUserDel(Convert.ToString(Request.QueryString["id"]));

			if(DelResult==1)
			{
				lblMessage.Text="删除成功!";
			}
			else
				Response.Redirect("admin_Group.aspx");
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
