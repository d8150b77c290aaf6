/*
 * Edits one department record. On first load, after the login check, Page_Load fetches the record
 * whose id comes from the query string and copies its first four columns into eid, the code label,
 * and the name and quick-code boxes. Postbacks skip this so the user's edits are kept.
 * Button1_Click switches to the result table, upper-cases the quick code, and saves name, code and
 * quick code against the id held in eid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebNote.AboutAdmin.AdminDepart
{
	/// <summary>
	/// admin_Depart_edit 的摘要说明。
	/// </summary>
	public class admin_Depart_edit : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label tDepartCode;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox tDepartName;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox tDepartFastcode;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label eid;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;

		public WebClassOne.AboutDepart recoredit = new WebClassOne.AboutDepart();

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (Session["loginname"] != null)
			{
			}
			else
			{
				Response.Redirect("../logine.aspx");
			}
			if (!IsPostBack)
			{
				DataSet dsDetail = new DataSet();
				// A missing id becomes 0 through Convert.ToInt32. Rows[0] below is read without
				// checking the row count, so an id with no record throws there.
				dsDetail = recoredit.DepartEdit(Convert.ToInt32(Request.QueryString["id"]),"tDepart");
				// The id is kept in a label so that view state carries it to Button1_Click on the
				// postback.
				this.eid.Text = dsDetail.Tables["tDepart"].Rows[0][0].ToString();
				this.tDepartCode.Text = dsDetail.Tables["tDepart"].Rows[0][1].ToString();
				this.tDepartName.Text = dsDetail.Tables["tDepart"].Rows[0][2].ToString();
				this.tDepartFastcode.Text = dsDetail.Tables["tDepart"].Rows[0][3].ToString();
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
			this.TABLE1.Visible = false;
			this.TABLE2.Visible = true;
			// The upper-cased value is written back into the box so the result page shows the
			// stored form, e.g. ' ab1 ' becomes 'AB1'.
			this.tDepartFastcode.Text = this.tDepartFastcode.Text.Trim().ToUpper();
			int result;

			result = recoredit.EditDepart(this.tDepartName.Text.Trim(),this.tDepartCode.Text.Trim(),
				this.tDepartFastcode.Text.Trim(),Convert.ToInt32(this.eid.Text.Trim()));
			// Only a return of 1 counts as success, and the link then reopens this same department
			// for further edits.
			if (result == 1)
			{
				this.Label6.Text = "部门修改成功，";
				this.HyperLink2.NavigateUrl = "admin_Depart_edit.aspx?id=" + this.eid.Text;
			}
			else
			{
				// Any other return value leaves for the login page.
				Response.Redirect("../login.aspx");
			}
		}
	}
}
