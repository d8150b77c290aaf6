/*
 * Deletes one priority record, chosen by the id query value, but only when the posted admincheck
 * field equals the session's admincheck value; otherwise the page renders without deleting. A
 * result of 1 shows the success label, and anything else redirects to the priority list.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using WebClassOne;

namespace WebNote.AboutAdmin.Adminpriority
{
	/// <summary>
	/// admin_priority_del 的摘要说明。
	/// </summary>
	public class admin_priority_del : System.Web.UI.Page
	{
		public int DelResultCount; //任务总数
		public int DelResult; //影响行数
		public int DelPower; //删除判断
		public AboutPriority recordel=new AboutPriority();

		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			//防范非法入侵
			if (Session["loginname"] == null)
				Response.Redirect("../logine.aspx");
			// When neither value is present, Convert.ToString turns the null session value into an
			// empty string while Request.Form gives null, so they differ and nothing is deleted.
			if(Request.Form["admincheck"]!=Convert.ToString(Session["admincheck"]))//本页按“确认删除”提交后才删除
				return;

			// A missing id converts to 0 through Convert.ToInt32, and a non-numeric id throws
			// FormatException.
			DelResult=recordel.DelPriority(Convert.ToInt32(Request.QueryString["id"]));//从数据库中删除该记录
			if(DelResult==1)
				{
					Label6.Text="删除成功!" ;
				}
			else//否则不提示
				Response.Redirect("admin_Priority.aspx");
			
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
