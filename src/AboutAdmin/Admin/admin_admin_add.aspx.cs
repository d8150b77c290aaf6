/*
 * Creates a new administrator account. On first load it sends anonymous visitors to the login page
 * and fills a checkbox list of channels from AdminChannelList. On submit, Button1_Click joins the
 * checked channel codes into a comma-separated string and stops if AddAdminExits reports the
 * account name as taken. Otherwise it hashes the password with MD5 and passes name, hash, email,
 * numeric power level and channel string to AddAdmin. A return of 1 swaps the input table for the
 * result table; any other value redirects to the login page.
 */
namespace WebNote.AboutAdmin.Admin
{
	using System;
	using System.Data;
	
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.Security;

	public class admin_admin_add : System.Web.UI.Page
	{

		/// <summary>
		/// Data-access object for all three calls on this page: the channel list, the
		/// duplicate-name check and the insert.
		/// </summary>
		public WebClassOne.AboutAdminD channeltype = new WebClassOne.AboutAdminD();
		/// <summary>
		/// Return codes from AddAdmin (AddResult) and AddAdminExits (result); this page treats 1 as
		/// success and as name already taken respectively.
		/// </summary>
		public int AddResult;
		public int result;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox count;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox word;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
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
				// Response.Redirect with one argument ends the response, so nothing below runs for
				// a visitor without a login session.
				Response.Redirect("../logine.aspx");
			}

			// Binding only on first load keeps the posted checkbox selections intact, so
			// Button1_Click can still read them.
			if(!IsPostBack)
			{
				DataSet ds=new DataSet();
				ds=channeltype.AdminChannelList("Admin_Channel");
				managelist.DataSource = ds.Tables["Admin_Channel"].DefaultView;
				// ChannelTitle is what the user sees; ChannelCode becomes each item's Value, which
				// is what gets saved.
				managelist.DataTextField = ds.Tables["Admin_Channel"].Columns["ChannelTitle"].ToString();
				managelist.DataValueField = ds.Tables["Admin_Channel"].Columns["ChannelCode"].ToString();
				managelist.DataBind();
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
			// Page.IsValid combines the required-field and regular-expression validators; on
			// failure the form stays visible and nothing is written.
			if(!Page.IsValid)//未通过校验（如空密码、邮件格式不对）时不添加
				return;
			
			TABLE1.Visible=false;
			TABLE2.Visible=true;
			// For example, checking the items with codes A and C builds "A,C,".
			for(int i=0;i<managelist.Items.Count;i++)
			{
				if (managelist.Items[i].Selected)
					Labelist.Text+=managelist.Items[i].Value+",";
				
			}

			if(Labelist.Text!="")
			{
			int labelist=Labelist.Text.Length;
			// Drops the trailing comma, so "A,C," becomes "A,C"; with nothing checked the text
			// stays empty.
			Labelist.Text=Labelist.Text.Substring(0,labelist-1);}
			else
			{Labelist.Text="";}

			// When the name exists, the browser shows an alert and goes back, and Response.End
			// stops the request before any insert.
			result=channeltype.AddAdminExits(count.Text.Trim());
			if(result==1)
			{
				Response.Write("<script>alert('此用户名已经存在!');history.back();</script>");
				Response.End();
			}

			string pwdForDatabase;//定义一个变量用来保存处理过的密码
			string word1;
			word1=word.Text.Trim();
			// Stores the hexadecimal MD5 digest returned by FormsAuthentication rather than the
			// typed text.
			pwdForDatabase = FormsAuthentication.HashPasswordForStoringInConfigFile(word1, "MD5");
			// Convert.ToInt32 throws a FormatException if the selected power value is not an
			// integer.
			AddResult=channeltype.AddAdmin(count.Text.Trim(),pwdForDatabase,email.Text.Trim(),Convert.ToInt32(power.SelectedValue.Trim()),Labelist.Text.Trim());
			if(AddResult==1)
			{
				
				Label6.Text="管理员添加成功，";
				
				
			}
			else
			{			
				Response.Redirect("../login.aspx");
			}
		}
	}
}
