/*
 * Edits an existing administrator chosen by the id query-string value. On first load it reads that
 * row with AdminEdit and copies id, name and stored password hash into labels and the email into
 * the text box. It then selects the matching power item and binds the channel list, pre-checking
 * every channel in the stored comma-separated list. On submit it rebuilds the channel string and
 * either keeps the stored hash (empty password box) or hashes the new password with MD5. It then
 * calls EditAdmin, keyed by the id held in the eid label.
 */
namespace WebNote.AboutAdmin.Admin
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.Security;

	public class admin_admin_edit : System.Web.UI.Page
	{
		/// <summary>
		/// Data-access object used for both the admin-row read and the channel list, and for the
		/// update.
		/// </summary>
		public WebClassOne.AboutAdminD recoredit = new WebClassOne.AboutAdminD();
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label count;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox word;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox email;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList power;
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

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(Session["loginname"] != null)
			{			
			}
			else
			{
				Response.Redirect("../logine.aspx");
			}

			if(!IsPostBack)
			{
				DataSet ds = new DataSet();
				// A missing id converts to 0. Rows[0] below requires the query to return at least
				// one row, or an IndexOutOfRangeException is thrown.
				ds=recoredit.AdminEdit(Convert.ToInt32(Request.QueryString["id"]),"Admin_Infor");
				// Columns are read by position: 0 id, 1 name, 2 password hash, 3 email, 4 power, 5
				// channel list. The query's column order must stay the same.
				eid.Text=ds.Tables["Admin_Infor"].Rows[0][0].ToString();
				count.Text=ds.Tables["Admin_Infor"].Rows[0][1].ToString();
				// Keeping the stored hash in the eword label lets the save step reuse it when no
				// new password is typed.
				eword.Text=ds.Tables["Admin_Infor"].Rows[0][2].ToString();
				email.Text=ds.Tables["Admin_Infor"].Rows[0][3].ToString();
				// If no item value equals the stored power, the drop-down keeps its default
				// selection.
				for(int i=0;i<=power.Items.Count-1;i++)
				{
					if(power.Items[i].Value ==ds.Tables["Admin_Infor"].Rows[0][4].ToString())
						power.SelectedIndex=i;
				}

				// The channels must be bound before the pre-check loop below, which looks up their
				// items.
				DataSet dss=new DataSet();
				dss=recoredit.AdminChannelList("Admin_Channel");
				managelist.DataSource = dss.Tables["Admin_Channel"].DefaultView;
				managelist.DataTextField = dss.Tables["Admin_Channel"].Columns["ChannelTitle"].ToString();
				managelist.DataValueField = dss.Tables["Admin_Channel"].Columns["ChannelCode"].ToString();
				managelist.DataBind();

				string Channel=ds.Tables["Admin_Infor"].Rows[0][5].ToString();
				for(int i=0;i<=managelist.Items.Count-1;i++)
				{
					// Wrapping both sides in commas matches whole codes only. With Channel "1,12",
					// code "2" searches ",2," in ",1,12," and is not found, while code "12" is.
					int b=(","+Channel+",").IndexOf(","+managelist.Items[i].Value+",");
					if(b>=0)
						managelist.Items[i].Selected= true;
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
			for(int i=0;i<managelist.Items.Count;i++)
			{
				if (managelist.Items[i].Selected)
					Labelist.Text+=managelist.Items[i].Value+",";
			}
			// Removes the trailing comma; with no channel checked the length is 0 and the text
			// stays empty.
			int labelist=Labelist.Text.Length;
			if(labelist>0)
				Labelist.Text=Labelist.Text.Substring(0,labelist-1);
			
			TABLE1.Visible=false;
			TABLE2.Visible=true;

			string pwdForDatabase;//定义一个变量用来保存处理过的密码
			
			// An empty password box means keep the existing password, so the old hash is sent
			// unchanged.
			if(word.Text.Trim()=="")
			{
				pwdForDatabase=eword.Text.Trim();
			}
			else
			{
				string word1;
				word1=word.Text.Trim();
				pwdForDatabase = FormsAuthentication.HashPasswordForStoringInConfigFile(word1, "MD5");
				
			}

	

			// The id comes from the eid label, filled on first load and carried across the
			// postback, not from the query string.
			int result=recoredit.EditAdmin(pwdForDatabase,email.Text.Trim(),Convert.ToInt32(power.SelectedValue.Trim()),Labelist.Text.Trim(),Convert.ToInt32(eid.Text.Trim()));
			if(result==1)
			{
				
				Label6.Text="管理员编辑成功，";
				// Points the follow-up link at this same record so it can be edited again.
				HyperLink2.NavigateUrl="admin_admin_edit.aspx?id="+eid.Text;
			}
			else
			{			
				Response.Redirect("../login.aspx");
			}
		}
	}
}
