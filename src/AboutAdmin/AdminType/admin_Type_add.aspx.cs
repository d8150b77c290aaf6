/*
 * Adds a file type from a name, a code and a fast code after checking that the name is not already
 * used. Page_Load only checks the login session; all work happens in Button1_Click. That handler
 * first asks AddTypeExits about the trimmed name and stops the response when it returns 1.
 * Otherwise it uppercases the fast code and calls AddType, where a result of 1 shows the success
 * text and anything else redirects.
 */
using System;

namespace WebNote.AboutAdmin.AdminType
{
	/// <summary>
	/// admin_Type_add 的摘要说明。
	/// </summary>
	public class admin_Type_add : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tTypeCode;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox tTypeName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox tTypeFastcode;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.Button Button1;

		protected System.Web.UI.WebControls.Label Labelist;

		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;

		protected System.Web.UI.WebControls.Label Label6;

		protected System.Web.UI.WebControls.HyperLink HyperLink2;

		protected System.Web.UI.WebControls.HyperLink HyperLink1;

		public WebClassOne.AboutType TypeAdd=new WebClassOne.AboutType();
		public int AddResult;
		public int result;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["loginname"]!=null)
				{
				}
			else
			{
				Response.Redirect("../logine.aspx");
			}
			// 在此处放置用户代码以初始化页面
			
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
			TABLE2.Visible=true;
			// Only the trimmed name is checked, so two types may share a code or a fast code.
			result=TypeAdd.AddTypeExits(tTypeName.Text.Trim());
			if(result==1)
			{
				// The script shows an alert and steps the browser back, and Response.End stops the
				// page, so AddType is never called for a duplicate name.
				Response.Write("<script>alert('此文件类别已经存在!');history.back();</script>");
				Response.End();
			}
			// Writing the uppercased value back into the box shows the user the form that was
			// saved, for example " ab " becoming "AB".
			tTypeFastcode.Text=tTypeFastcode.Text.Trim().ToUpper();
			// Argument order is name, code, fast code, which differs from the order of the boxes
			// on the form.
			AddResult=TypeAdd.AddType(tTypeName.Text.Trim(),tTypeCode.Text.Trim(),tTypeFastcode.Text.Trim().ToUpper());
			if(AddResult==1)
			{
				Label6.Text="文件类别添加成功，";
			}
			else
			{
				Response.Redirect("../login.aspx");
			}
		}
	}
}
