/*
 * Lets a logged-in user edit one type record. On the first request it loads the record named by
 * the "id" query string through AboutType.TypeEdit and fills the form. On the button click it
 * saves the edited values through EditType and swaps the form table for a result table.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WebClassOne;

namespace WebNote.AboutAdmin.AdminType
{
	public class admin_Type_edit : System.Web.UI.Page
	{
		/// <summary>
		/// One instance, used both for loading the record and for saving it.
		/// </summary>
		public AboutType recoredit=new AboutType();
	
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label tTypeCode;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox tTypeName;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox tTypeFastcode;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label eid;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Redirect(url) also ends the response, so the rest of the page does not run without a
			// session login name.
			if (Session["loginname"]==null)
				Response.Redirect("../logine.aspx");

			// On a postback, view state keeps the user's edits, and reloading here would overwrite
			// them.
			if (IsPostBack==false)
			{
				DataSet ds=new DataSet();
				ds=recoredit.TypeEdit( Convert.ToInt32(Request.QueryString["id"]),"tType");
				// Columns are read by position: 0 is the id, 1 the code, 2 the name and 3 the fast
				// code. A missing row makes Rows[0] throw.
				eid.Text=ds.Tables["tType"].Rows[0][0].ToString();
				tTypeCode.Text=ds.Tables["tType"].Rows[0][1].ToString();
				tTypeName.Text=ds.Tables["tType"].Rows[0][2].ToString();
				tTypeFastcode.Text=ds.Tables["tType"].Rows[0][3].ToString();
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
			TABLE1.Visible=false;
			TABLE2.Visible=true;
			// For example, " ab1 " becomes "AB1", and the box shows that normalized value.
			tTypeFastcode.Text=tTypeFastcode.Text.Trim().ToUpper();
			
			int result=recoredit.EditType(tTypeName.Text.Trim(),tTypeCode.Text.Trim(),tTypeFastcode.Text.Trim(),
				Convert.ToInt32(eid.Text.Trim()));
			// Only a return value of 1 counts as success. Any other value sends the user to the
			// login page.
			if (result==1)
			{
				Label6.Text="类别修改成功，";
				HyperLink2.NavigateUrl="admin_Type_edit.aspx?id="+eid.Text;
			}
			else
				Response.Redirect("../login.aspx");
		}
		
	}
}
