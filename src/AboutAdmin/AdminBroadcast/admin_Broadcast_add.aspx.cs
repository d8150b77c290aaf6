/*
 * Publishes an announcement from a form holding a title, rich-text content and a type chosen from
 * a drop-down list. Page_Load sends visitors without a login session away and fills the type list
 * on the first request only. Button1_Click hides the form table, shows the result table and saves
 * the announcement under the session's login name. A return code of 1 shows the success text; any
 * other code redirects.
 */
using System;
using System.Data;

namespace WebNote.AboutAdmin.AdminBroadcast
{
	/// <summary>
	/// admin_Broadcast_add 的摘要说明。
	/// </summary>
	public class admin_Broadcast_add : System.Web.UI.Page
	{

		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;

		protected System.Web.UI.WebControls.Label Label1;

		protected System.Web.UI.WebControls.TextBox tTitle;

		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

		protected System.Web.UI.WebControls.Label Label2;

		protected FredCK.FCKeditorV2.FCKeditor tContent;

		protected System.Web.UI.WebControls.Label Label4;

		protected System.Web.UI.WebControls.DropDownList tType;

		protected System.Web.UI.WebControls.Button Button1;

		protected System.Web.UI.WebControls.Label Labelist;

		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;

		protected System.Web.UI.WebControls.Label Label6;

		protected System.Web.UI.WebControls.HyperLink HyperLink2;

		protected System.Web.UI.WebControls.HyperLink HyperLink1;

		public WebClassOne.AboutBroadcast BroadcastAdd=new WebClassOne.AboutBroadcast();
		/// <summary>
		/// Holds the code returned by AddBroadcast; 1 means the insert worked.
		/// </summary>
		public int AddResult;
		public int result=0;
		public WebClassOne.AboutType TypeList=new WebClassOne.AboutType();
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Session["loginname"]!=null)
				{
				}
			else
			{
				Response.Redirect("../logine.aspx");
			}
			// Binding only on the first request keeps the user's selection, which view state
			// restores on postback.
			if(!IsPostBack)
			{
				DataSet tTypeList;
				tTypeList=new DataSet();
				tTypeList=TypeList.TypeList("tType");
				tType.DataSource=tTypeList.Tables["tType"].DefaultView;
				// Text and value both come from the tName column, so SelectedValue, and the value
				// saved, is the type's name rather than an id.
				tType.DataTextField=tTypeList.Tables["tType"].Columns["tName"].ToString();
				tType.DataValueField=tTypeList.Tables["tType"].Columns["tName"].ToString();
				tType.DataBind();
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
			// The session value is non-null here because Page_Load already redirected any request
			// without it.
			AddResult=BroadcastAdd.AddBroadcast(tTitle.Text.Trim(),tContent.Value,tType.SelectedValue.Trim(),Session["loginname"].ToString());
			if(AddResult==1)
			{
				Label6.Text="公告发布成功，";
			}
			else
			{
				// This target differs from the logine.aspx used in Page_Load.
				Response.Redirect("../login.aspx");
			}
		}
	}
}
