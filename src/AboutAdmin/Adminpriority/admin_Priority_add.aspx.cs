/*
 * Adds a priority entry. Page_Load only sends users without a loginname session value to the login
 * page. Button1_Click rejects a name that AddPriorityExits reports as present, with an alert that
 * steps the browser back. It then upper-cases the quick code and inserts name, code and quick
 * code, showing a success message when AddPriority returns 1.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebNote.AboutAdmin.Adminpriority
{
	/// <summary>
	/// admin_priority_add 的摘要说明。
	/// </summary>
	public class admin_priority_add : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tPriorityCode;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox tPriorityName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox tPriorityFastcode;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Labelist;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;

		/// <summary>
		/// Serves both the existence check and the insert in Button1_Click.
		/// </summary>
		public WebClassOne.AboutPriority priorityAdd = new WebClassOne.AboutPriority();
		public int AddResult;
		public int result;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (Session["loginname"] != null)
			{
			}
			else
			{
				Response.Redirect("../logine.aspx");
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

		protected void Button1_Click(object sender, System.EventArgs e)
		{
			// Only TABLE2 is switched on here, and TABLE1's visibility is left as the markup sets
			// it.
			this.TABLE2.Visible = true;
			// The existence check uses the name alone. A return of 1 means the name is taken, and
			// Response.End then stops the page before the insert.
			result = priorityAdd.AddPriorityExits(this.tPriorityName.Text.Trim());
			if (result == 1)
			{
				Response.Write("<script>alert('此优先级已经存在!');history.back();</script>");
				Response.End();
			}
			// Trimmed and upper-cased, e.g. ' p1 ' becomes 'P1', and the box is updated too so the
			// shown value matches what is saved.
			this.tPriorityFastcode.Text = this.tPriorityFastcode.Text.Trim().ToUpper();
			AddResult = priorityAdd.AddPriority(this.tPriorityName.Text.Trim(), this.tPriorityCode.Text.Trim(),
				this.tPriorityFastcode.Text.Trim().ToUpper());
			if (AddResult == 1)
			{
				this.Label6.Text = "优先级添加成功，";
			}
			else
			{
				// Any result other than 1 leaves for the login page.
				Response.Redirect("../login.aspx");
			}
		}
	}
}
