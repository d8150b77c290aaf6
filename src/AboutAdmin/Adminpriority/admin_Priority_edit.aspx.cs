/*
 * Edits one priority record chosen by the id in the query string. On the first request Page_Load
 * reads the record through PriorityEdit and copies its id, code, name and fast code into the
 * controls; the id and code sit in labels, so only the name and fast code can be changed.
 * Button1_Click sends the values back with EditPriority and, on a result of 1, points a link at
 * this same record.
 */
using System;
using System.Data;

namespace WebNote.AboutAdmin.Adminpriority
{
	/// <summary>
	/// admin_priority_edit 的摘要说明。
	/// </summary>
	public class admin_priority_edit : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label tPriorityCode;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox tPriorityName;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox tPriorityFastcode;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.Button Button1;

		/// <summary>
		/// Label text lives in view state, so the record id survives the postback and is read back
		/// in Button1_Click.
		/// </summary>
		protected System.Web.UI.WebControls.Label eid;

		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;

		protected System.Web.UI.WebControls.Label Label6;

		protected System.Web.UI.WebControls.HyperLink HyperLink2;

		protected System.Web.UI.WebControls.HyperLink HyperLink1;

		public WebClassOne.AboutPriority recoredit=new WebClassOne.AboutPriority();
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["loginname"]!=null)
				{
				}
			else
			{
				Response.Redirect("../logine.aspx");
			}
			if(!IsPostBack)
			{
                DataSet dsDetail = new DataSet();
				// A missing id converts to 0 and a non-numeric id throws; the query must return at
				// least one row, since Rows[0] is read without a check.
				dsDetail=recoredit.PriorityEdit(Convert.ToInt32(Request.QueryString["id"]),"tPriority");
				// Column order assumed here: 0 id, 1 code, 2 name, 3 fast code.
				eid.Text=dsDetail.Tables["tPriority"].Rows[0][0].ToString();
				tPriorityCode.Text=dsDetail.Tables["tPriority"].Rows[0][1].ToString();
				tPriorityName.Text=dsDetail.Tables["tPriority"].Rows[0][2].ToString();
				tPriorityFastcode.Text=dsDetail.Tables["tPriority"].Rows[0][3].ToString();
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
			TABLE1.Visible=false;
			TABLE2.Visible=true;
			// The fast code is uppercased and written back, so " hi " is saved and shown as "HI".
			tPriorityFastcode.Text=tPriorityFastcode.Text.Trim().ToUpper();
			// Argument order is name, code, fast code, id; the code comes from the read-only
			// label, unchanged.
			int result=recoredit.EditPriority(tPriorityName.Text.Trim(),tPriorityCode.Text.Trim(),tPriorityFastcode.Text.Trim(),Convert.ToInt32(eid.Text.Trim()));
			if(result==1)
			{
				Label6.Text="优先级修改成功，";
				// The link reopens this record by its id, so the user can review the saved values.
				HyperLink2.NavigateUrl="admin_Priority_edit.aspx?id="+eid.Text;
			}
			else
			{
				Response.Redirect("../login.aspx");
			}
		}
	}
}
