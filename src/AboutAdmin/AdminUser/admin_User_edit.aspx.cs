/*
 * Edits one operator account. On first load, Page_Load reads the user row for the query-string id
 * into labels and boxes. It then binds the department drop-down and preselects the department and
 * power entries that match the row. Postbacks skip this so edits survive. Button1_Click keeps the
 * stored password when the password box is blank, or otherwise stores a 16-character slice of the
 * new password's MD5 hex, then saves all fields for the id held in eid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;  
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebNote.AboutAdmin.AdminUser
{
	/// <summary>
	/// admin_User_edit 的摘要说明。
	/// </summary>
	public class admin_User_edit : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label tUserName;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox tPassword;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox tUserEmail;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.TextBox tMobile;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator1;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList tDepart;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.DropDownList nUserPower;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.RadioButtonList rblIsValid;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.CheckBoxList managelist;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Labelist;
		protected System.Web.UI.WebControls.Label eid;
		protected System.Web.UI.WebControls.Label eword;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;

		/// <summary>
		/// Reads and writes user rows for both the first-load fill and the save.
		/// </summary>
		public WebClassOne.AboutUserN recoredit = new WebClassOne.AboutUserN();
		/// <summary>
		/// Used only to fill the department drop-down.
		/// </summary>
		public WebClassOne.AboutDepart DepartList = new WebClassOne.AboutDepart();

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
				dsDetail = recoredit.UserEdit(Convert.ToInt32(Request.QueryString["id"]),"tUser");
				this.eid.Text = dsDetail.Tables["tUser"].Rows[0][0].ToString();
				// The stored password value is kept in the eword label, where view state carries
				// it across the postback, while the password box itself is cleared.
				this.eword.Text = dsDetail.Tables["tUser"].Rows[0][2].ToString();

				this.tUserName.Text = dsDetail.Tables["tUser"].Rows[0][1].ToString();
				this.tPassword.Text = "";
				this.tUserEmail.Text = dsDetail.Tables["tUser"].Rows[0][3].ToString();
				this.tMobile.Text = dsDetail.Tables["tUser"].Rows[0][4].ToString();

				// Column 10 is the validity flag, and its text is matched against the radio list's
				// item values.
				this.rblIsValid.SelectedValue = dsDetail.Tables["tUser"].Rows[0][10].ToString();

				DataSet dsDepart = new DataSet();
				dsDepart = DepartList.DepartList("tDepart");
				this.tDepart.DataSource = dsDepart.Tables["tDepart"].DefaultView;
				// Text and value both come from the tName column, so the user's department is
				// matched and saved by name rather than by id.
				this.tDepart.DataTextField = dsDepart.Tables["tDepart"].Columns["tName"].ToString();
				this.tDepart.DataValueField = dsDepart.Tables["tDepart"].Columns["tName"].ToString();
				this.tDepart.DataBind();

				// Selects the item whose value equals the row's column 5. If several items match,
				// the last one wins, and if none match the default selection stays.
				for (int i=0;i <= this.tDepart.Items.Count-1;i++)
				{
					if (this.tDepart.Items[i].Value == dsDetail.Tables["tUser"].Rows[0][5].ToString())
						this.tDepart.SelectedIndex = i;
				}
				// nUserPower is not bound here, so its items come from the markup, and column 6 is
				// compared with their values as text.
				for (int i=0;i <= this.nUserPower.Items.Count-1;i++)
				{
					if (this.nUserPower.Items[i].Value == dsDetail.Tables["tUser"].Rows[0][6].ToString())
						this.nUserPower.SelectedIndex = i;
				}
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
			string bpass,pass1,pass2;
			int result;
			// A blank box means keep the password: eword already holds the stored form, so it is
			// saved unchanged.
			if (this.tPassword.Text.Trim() == "")
			{
				pass2 = this.eword.Text.Trim();
			}
			else
			{
				pass1 = this.tPassword.Text.Trim();
				bpass = FormsAuthentication.HashPasswordForStoringInConfigFile(pass1, "MD5");
				// Keeps the middle of the 32-character MD5 hex: Substring(8, 32 - 16) takes the 16
				// characters at positions 8 to 23. This is the same slice indexhead computes
				// before its login check.
				pass2 = bpass.Substring(8,(bpass.Length - 16));
			}

			// Power and validity are parsed with Convert.ToInt32, so non-numeric item values
			// throw, and a return of 1 means the row was saved.
			result = recoredit.EditUser(pass2,this.tUserEmail.Text.Trim(),this.tMobile.Text.Trim(),
				this.tDepart.SelectedValue.Trim(),Convert.ToInt32(this.nUserPower.SelectedValue.Trim()),
				Convert.ToInt32(this.eid.Text.Trim()),Convert.ToInt32(this.rblIsValid.SelectedValue));
			if (result == 1)
			{
				this.Label6.Text = "操作员编辑成功，";
				this.HyperLink2.NavigateUrl = "admin_User_edit.aspx?id=" + this.eid.Text;
			}
			else
			{
				Response.Redirect("../login.aspx");
			}

		}
	}
}
