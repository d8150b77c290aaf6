/*
 * User control for changing the signed-in user's password. ButtonPass_Click hashes the old
 * password and checks it with PassJudge. On a match it hashes the new password, stores it with
 * UserPassUpdate, and then switches from the form table to the result table. The session key here
 * is jusername, not the administrators' loginname.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using WebClassOne;
using System.Web.Security;//用户加密


namespace WebNote.NoteData
{
	/// <summary>
	///		userboard_PassUpdt 的摘要说明。
	/// </summary>
	public class userboard_PassUpdt : System.Web.UI.UserControl
	{
		
		private AboutUserN userjudge=new AboutUserN();//用户分辩类
	
		
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox oldpass;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox newpass;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox newpass1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.WebControls.Button ButtonPass;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			//防范非法入侵
			if (Session["jusername"] == null)
				Response.Redirect("login.aspx");
			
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

		protected void ButtonPass_Click(object sender, System.EventArgs e)
		{
			//判断旧密码是否正确
			//用MD5加密
			string oldpwdA = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(oldpass.Text.Trim(), "MD5"); 

			// This is the same slice as in admin_User_add, the middle 16 of MD5's 32 hex
			// characters, so it matches the value stored when the account was created or last
			// changed.
			string oldpwdB=oldpwdA.Substring(8,(oldpwdA.Length)-16);

			// A result of 0 means the name and hash did not match; the alert sends the browser
			// back, and Response.End stops the handler before any update.
			int userresult = userjudge.PassJudge(Session["jusername"].ToString(),oldpwdB);
			if (userresult==0)
			{
				Response.Write("<script>alert('旧密码输入错误,请重新输入！');history.back();</script>");
				Response.End();
			}
			else
			{
				//用MD5加密
				string newpwdA = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(newpass.Text.Trim(), "MD5"); 
				string newpwdB=newpwdA.Substring(8,(newpwdA.Length)-16);
				// The new hash is cut the same way, so the next PassJudge call compares values of
				// the same form.
				int result=userjudge.UserPassUpdate(Session["jusername"].ToString(),newpwdB);	
				
				TABLE1.Visible=false;
				TABLE2.Visible=true;

			}
		}	
	
	}
}
