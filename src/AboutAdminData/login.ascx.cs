/*
 * Administrator login control. It checks a one-time verification code from the session, hashes the
 * password with MD5 and passes it with the user name to SelectUsernameA, where a result of 1
 * counts as success. It then records the login time and client address, and copies the
 * administrator's name, power and channel into the session. It stores the session id as the
 * admincheck token that the delete pages compare against a posted field, then redirects to
 * mainboard.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using System.Web.Security;

namespace Webnote.AboutAdminData
{
	/// <summary>
	///login 的摘要说明。
	/// </summary>
	public class login : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox username;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox password;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox check;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		public WebClassOne.AboutManage aboutlogin=new WebClassOne.AboutManage();

		public string AdminLastLoginIpD;
		protected void Page_Load(object sender, System.EventArgs e)
		{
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

			string CheckNum=Convert.ToString(Session["CheckNum"]);
			Session.Remove("CheckNum");//验证码只用一次
			// The empty test matters because an absent code becomes "" through Convert.ToString,
			// and an empty entry would otherwise match it.
			if(CheckNum=="" || check.Text!=CheckNum)
			{
				Label4.Text="验证码输入错误。请重新输入";
			}
			else
			{
				// Only the hash reaches the data layer, so stored passwords have to be in this
				// same MD5 form to compare equal.
				string PasswordP=FormsAuthentication.HashPasswordForStoringInConfigFile(password.Text.Trim(),"MD5");
				int ResultSelectUsername=aboutlogin.SelectUsernameA(username.Text.Trim(),PasswordP);
				if(ResultSelectUsername==1)
				{
					
					// A Via header marks a proxied request, so the forwarded-for address is
					// preferred, with REMOTE_ADDR as the fallback when that header is absent.
					if(Request.ServerVariables["HTTP_VIA"]!=null)
					{
						AdminLastLoginIpD=Request.ServerVariables["HTTP_X_FORWARDED_FOR"]??Request.ServerVariables["REMOTE_ADDR"];
					}
					else if(Request.ServerVariables["HTTP_VIA"]!=null)
					{ 
						AdminLastLoginIpD=Request.ServerVariables["HTTP_X_FORWARDED_FOR"]??Request.ServerVariables["REMOTE_ADDR"];
					}
					else
					{ 
						AdminLastLoginIpD=Request.ServerVariables["REMOTE_ADDR"].ToString();
					}
					int ResultEditAdminLast=aboutlogin.EditAdminLast(username.Text.Trim(),DateTime.Now.ToString(),AdminLastLoginIpD);
					DataSet dsLoginAdmin=new DataSet();
					dsLoginAdmin=aboutlogin.AdminDet(username.Text.Trim(),"Admin_Infor");
					// Row 0 of Admin_Infor is read by position: column 1 name, 4 power, 5 channel.
					// A user name with no row makes Rows[0] throw.
					Session["loginname"]=dsLoginAdmin.Tables["Admin_Infor"].Rows[0][1].ToString();
					Session["adminpower"]=dsLoginAdmin.Tables["Admin_Infor"].Rows[0][4].ToString();
					Session["adminchannel"]=dsLoginAdmin.Tables["Admin_Infor"].Rows[0][5].ToString();
					Session["admincheck"]=Session.SessionID;
					Response.Redirect("mainboard.aspx");
				}
				else
					Response.Redirect("login.aspx");
			}
		
		}

		protected void username_TextChanged(object sender, System.EventArgs e)
		{

		}
	}
}
