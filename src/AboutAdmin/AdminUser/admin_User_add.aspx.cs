/*
 * Adds an operator account. First load fills the department drop-down, and the button handler
 * validates the form, rejects duplicate names, hashes the password and inserts the record through
 * AboutUserN. The form table is hidden and the result table shown before the duplicate check runs.
 * Each failure path ends the response early, either with an alert script and Response.End or with
 * a redirect.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using WebClassOne;

namespace WebNote.AboutAdmin.AdminUser
{
	/// <summary>
	/// admin_User_add 的摘要说明。
	/// </summary>
	public class admin_User_add : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tUserName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox tPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox tUserEmail;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.TextBox tMobile;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator4;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList tDepart;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.DropDownList nUserPower;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.RadioButtonList rblIsValid;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.CheckBoxList managelist;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Labelist;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;	
		public AboutUserN UserAdd=new AboutUserN();
		public AboutDepart DepartList=new AboutDepart();
		public int AddResult;
		/// <summary>
		/// A value of 1 from AddUserExits means the name is already taken.
		/// </summary>
		public int result;//判断操作名成功与否
		protected void Page_Load(object sender, System.EventArgs e)
		{
			//防范非法入侵
			if (Session["loginname"] == null)
				Response.Redirect("../logine.aspx");
			if (!IsPostBack)
			{
				DataSet RecordListDataSet = new DataSet();
				RecordListDataSet = DepartList.DepartList("tDepart");
				tDepart.DataSource = RecordListDataSet.Tables["tDepart"].DefaultView;
				tDepart.DataTextField=RecordListDataSet.Tables["tDepart"].Columns["tName"].ToString();
				// The department name serves as both text and value, so the SelectedValue passed
				// to AddUser is the name itself.
				tDepart.DataValueField =RecordListDataSet.Tables["tDepart"].Columns["tName"].ToString();
				tDepart.DataBind();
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
			if(!Page.IsValid)//未通过校验（如空密码、邮件格式不对）时不添加
				return;
			TABLE1.Visible = false;
			TABLE2.Visible = true;
			//检查是否存在相同的操作员
			result=UserAdd.AddUserExits(tUserName.Text.Trim());
			if(result==1)
			{
				// history.back() returns the browser to the filled form, and Response.End stops
				// the handler so no insert happens.
				Response.Write("<script>alert('此操作员姓名已经存在!');history.back();</script>");
				Response.End();
			}
			//用MD5加密
			string pwdA = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(tPassword.Text.Trim(), "MD5"); 
			// MD5 gives a 32-character hex string, so Substring(8, 32 - 16) keeps the 16 middle
			// characters, indexes 8 through 23; the password change control slices the same way,
			// so both store comparable values.
			string pwdB=pwdA.Substring(8,(pwdA.Length)-16);
			// Convert.ToInt32 expects the power and validity lists to hold numeric values; a
			// non-numeric value throws FormatException before the insert.
			AddResult=UserAdd.AddUser(tUserName.Text.Trim(),pwdB,tUserEmail.Text.Trim(),tMobile.Text.Trim(),tDepart.SelectedValue.Trim(),Convert.ToInt32(nUserPower.SelectedValue.Trim()),Convert.ToInt32(rblIsValid.SelectedValue));
			// Only a return of 1 counts as success; any other value redirects to the login page,
			// which ends the response.
			if (AddResult == 1)
			{
				Label6.Text="操作员添加成功，";

			}
			else
			{
				//用户没有权限，跳转回登录页面
				Response.Redirect("../login.aspx");		
			}
		}

	}
}
