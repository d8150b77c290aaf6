/*
 * Edits one broadcast. On the first GET it reads the record named by the id query string into the
 * eid label, the title box and the rich-text editor, then binds the type list and preselects the
 * stored type. Button1 swaps the form table for the result table and saves title, content, type
 * and the id held in eid, which carries the id across the postback.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


namespace WebNote.AboutAdmin.AdminBroadcast
{
	/// <summary>
	/// admin_Broadcast_edit 的摘要说明。
	/// </summary>
	public class admin_Broadcast_edit : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tTitle;
		protected System.Web.UI.WebControls.Label Label2;
		protected FredCK.FCKeditorV2.FCKeditor tContent;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList tType;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label eid;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
	
		public WebClassOne.AboutBroadcast recoredit=new WebClassOne.AboutBroadcast();
		public WebClassOne.AboutType TypeList=new WebClassOne.AboutType();

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["loginname"]!=null)
			{
			}
			else
			{
				Response.Redirect("../logine.aspx");
			}
			// Loading only on the first GET keeps the stored values from overwriting what the user
			// typed before Button1 posts back.
			if(IsPostBack==false)
			{
				DataSet ds=new DataSet();
				ds=recoredit.BroadcastEdit(Convert.ToInt32(Request.QueryString["id"]),"tBroadcast");
				// Columns are read by position: 0 id, 1 title, 2 content, 3 type name. An id with
				// no matching row makes Rows[0] throw.
				eid.Text=ds.Tables["tBroadcast"].Rows[0][0].ToString();
				tTitle.Text=ds.Tables["tBroadcast"].Rows[0][1].ToString();
				tContent.Value=ds.Tables["tBroadcast"].Rows[0][2].ToString();


				DataSet dsType=new DataSet();
				dsType=TypeList.TypeList("tType");
				tType.DataSource=dsType.Tables["tType"].DefaultView;
				tType.DataTextField=dsType.Tables["tType"].Columns["tName"].ToString();
				// Text and value are both the type name, which is what column 3 of the record is
				// compared against below.
				tType.DataValueField=dsType.Tables["tType"].Columns["tName"].ToString();
				tType.DataBind();
				// If several items match, the last one wins; if none matches, the list keeps its
				// default selection.
				for (int i=0;i<=tType.Items.Count-1;i++)
				{
					if (tType.Items[i].Value==ds.Tables["tBroadcast"].Rows[0][3].ToString())
						tType.SelectedIndex=i;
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
			TABLE1.Visible=false;
			TABLE2.Visible=true;
			int ResultEdit=recoredit.EditBroadcast(tTitle.Text.Trim(),tContent.Value,tType.SelectedValue.Trim(),Convert.ToInt32(eid.Text.Trim()));
			// A result of 1 shows the message and points HyperLink2 back to this record's edit
			// page; anything else redirects to the login page.
			if(ResultEdit==1)
			{
				Label6.Text="公告牌内容编辑成功，";
				HyperLink2.NavigateUrl="admin_Broadcast_edit.aspx?id="+eid.Text;
			}
			else
				Response.Redirect("../login.aspx");
		
		}

		protected void tContent_TextChanged(object sender, System.EventArgs e)
		{
		
		}

	}
}
