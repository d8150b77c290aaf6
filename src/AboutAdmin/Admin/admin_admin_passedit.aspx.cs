/*
 * Lets a logged-in administrator change their own password. Page_Load sends anyone without a
 * loginname session value to the login page. Button1_Click first checks that the two new-password
 * boxes agree. It then hashes the old password and asks channeltype whether that name and hash
 * match a record. If they do, it stores the hash of the new password. Each failed check writes an
 * alert script that steps the browser back and ends the response, and success swaps the form table
 * for a confirmation table.
 */
using System;
using System.Web;
using System.Web.Security;  
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebNote.AboutAdmin.Admin
{
	/// <summary>
	/// admin_admin_passedit 的摘要说明。
	/// </summary>
	public class admin_admin_passedit : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox wordo;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox wordn;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox wordnr;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;

		/// <summary>
		/// Data-access object that Button1_Click uses for both the old-password lookup and the
		/// password update.
		/// </summary>
		public WebClassOne.AboutAdminD channeltype = new WebClassOne.AboutAdminD();

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (Session["loginname"]==null)
				Response.Redirect("../logine.aspx");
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
			// Both entries are trimmed before comparing, so ' abc' and 'abc' count as equal, and
			// the same trimmed new value is what gets hashed below.
			if (wordn.Text.Trim() != wordnr.Text.Trim())
			{
				Response.Write("<script>alert('确认密码与新密码不同，请重新输入!');history.back();</script>");
				// Response.End stops the page here, so the lookup and update below are not reached
				// after the alert.
				Response.End();
			}
			else
			{	
				// 加密原密码,格式化验证
				string encryptPwdo = FormsAuthentication.HashPasswordForStoringInConfigFile(wordo.Text.Trim(), "MD5");

				int result1;
				// The lookup gets the full MD5 hex of the old password together with the session's
				// login name, and a result of 0 is treated as no match.
				result1=channeltype.SelectUsernameA(Session["loginname"].ToString(),encryptPwdo);

				if (result1 ==0)
				{
					Response.Write("<script>alert('旧密码输入错误,请重新输入!');history.back();</script>");
					Response.End();
				}
				else
				{
					// 加密新密码,准备保存
					string encryptPwd = FormsAuthentication.HashPasswordForStoringInConfigFile(wordn.Text.Trim(), "MD5");

					int editPass;
					// The new password is saved in the same full-hash form. Only a return of
					// exactly 1 counts as success, and any other value sends the user to the login
					// page.
					editPass = channeltype.EditPass(Session["loginname"].ToString(),encryptPwd);
					if (editPass == 1)
					{
						this.TABLE1.Visible = false;
						this.TABLE2.Visible = true;
						this.Label6.Text = "密码修改成功，";
					}
					else
					{
						Response.Redirect("../login.aspx");
					}
				}
			}
		}
	}
}
