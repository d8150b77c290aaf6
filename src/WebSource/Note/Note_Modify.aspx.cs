/*
 * Edits an existing task note. Page_Load refuses anyone who is neither sender nor recipient. On
 * first load it fills the type list, copies the stored fields into the form, and saves the
 * recipient text in Session["ReceiverList"], the key User_Select reads to pre-tick names.
 * ButtonOK_Click checks the required fields, lets only the sender remove recipients, and saves
 * through NoteModify. It then redirects to My_Notes.aspx on success or to login otherwise. The
 * iTaskNo and iId labels carry the task number and id across the postback.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using WebClassOne;

namespace WebNote.WebSource.Note
{
	/// <summary>
	/// Note_Modify 的摘要说明。
	/// </summary>
	public class Note_Modify : System.Web.UI.Page
	{
		public AboutNotes NoteDet=new AboutNotes();//定义找出任务的类
		public AboutType TypeList=new AboutType();//定义找出类别的类
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label1;
		protected WebNote.AboutNote.userboardMenu UserboardMenu1;
	
		protected System.Web.UI.HtmlControls.HtmlTable TABLE3;
		protected System.Web.UI.WebControls.Label lblHead;
		protected System.Web.UI.WebControls.Label lblAddresser;
		protected System.Web.UI.WebControls.Label tAddresser;
		protected System.Web.UI.WebControls.Label lblOpenDate;
		protected System.Web.UI.WebControls.Label dOpenDate;
		protected System.Web.UI.WebControls.Label lblType;
		protected System.Web.UI.WebControls.DropDownList tType;
		protected System.Web.UI.WebControls.Label lblPriority;
		protected System.Web.UI.WebControls.Label tPriority;
		protected System.Web.UI.WebControls.Label lblAddressee;
		protected System.Web.UI.WebControls.TextBox tAddressee;
		protected System.Web.UI.WebControls.Button ButtonSelect;
		protected System.Web.UI.WebControls.Label lblTitle;
		protected System.Web.UI.WebControls.TextBox tTitle;
		protected System.Web.UI.WebControls.Label iTaskNo;
		protected System.Web.UI.WebControls.Label iId;
		protected System.Web.UI.WebControls.Label lblDescribe;
		protected FredCK.FCKeditorV2.FCKeditor tDescribe;
		protected System.Web.UI.WebControls.Label lblNote;
		protected System.Web.UI.WebControls.TextBox tNote;
		protected System.Web.UI.WebControls.Button ButtonOK;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			//防范非法入侵
			if (Session["jusername"] == null)
				Response.Redirect("login.aspx");
			// This check runs on postbacks too, so it also guards every save.
			if(NoteDet.NoteUserExits(Convert.ToString(Request.QueryString["id"]),Session["jusername"].ToString())==0)//只有发件人和收件人可以打开任务
				Response.Redirect("login.aspx");
			if (!IsPostBack)
			{
				//显示类别列表
				DataSet RecordListDataSet = new DataSet();
				RecordListDataSet= TypeList.TypeList("tType");
				tType.DataSource= RecordListDataSet.Tables["tType"].DefaultView;
				tType.DataTextField=RecordListDataSet.Tables["tType"].Columns["tName"].ToString();
				tType.DataValueField =RecordListDataSet.Tables["tType"].Columns["tName"].ToString();
				tType.DataBind();
				//从数据库中读取当前详细任务信息
				DataSet dsDetail=new DataSet();
				// Only row 0 is read, and columns are taken by position: 0 sender, 2 open date, 3
				// type, 4 priority, 5 title, 6 description, 7 task number; an empty table makes
				// Rows[0] throw.
				dsDetail=NoteDet.NoteDetail("tNoteList",Convert .ToInt32(Request.QueryString["id"]));
				tAddresser.Text=dsDetail.Tables["tNoteList"].Rows[0][0].ToString() ;//添加任务人
				dOpenDate.Text=dsDetail.Tables["tNoteList"].Rows[0][2].ToString() ;//添加任务时间
				//任务类别从数据库中调取，自动显示
				for (int i=0; i<= tType.Items.Count-1; i++)
				{
					// The loop keeps going after a match, so with duplicate type names the last
					// one is selected; with no match, the list keeps its default first item.
					if (tType.Items[i].Value == dsDetail.Tables["tNoteList"].Rows[0][3].ToString())
						tType.SelectedIndex = i;
				}
			
				tPriority.Text=dsDetail.Tables["tNoteList"].Rows[0][4].ToString() ;//添加任务紧急程度
				// The recipient text comes from GetAddresseeWT given the task number in column 7,
				// not from a column of this row.
				tAddressee.Text=NoteDet.GetAddresseeWT(dsDetail.Tables["tNoteList"].Rows[0][7].ToString());//添加任务接受人
				tTitle.Text=dsDetail.Tables["tNoteList"].Rows[0][5].ToString();//添加任务标题
				tDescribe.Value=dsDetail.Tables["tNoteList"].Rows[0][6].ToString();//添加任务描述
				iTaskNo.Text =dsDetail.Tables["tNoteList"].Rows[0][7].ToString() ;//添加任务编号
				iId.Text=Request.QueryString["id"];
				//添加接受人保存
				Session["ReceiverList"] = tAddressee.Text;
				ButtonSelect.Attributes.Add("onclick","openModeSelect()");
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

		protected void ButtonOK_Click(object sender, System.EventArgs e)
		{
			// Messages accumulate, so several empty fields are reported at once, and any message
			// stops the save.
			lblMessage.Text = "";
			if (tAddressee.Text == "")
				lblMessage.Text += "收件人不能为空！";
			if (tTitle.Text == "")
				lblMessage.Text += "标题不能为空！";
			if (tDescribe.Value == "")
				lblMessage.Text += "内容不能为空！";
			if (tNote.Text == "")
				lblMessage.Text += "请简述修改内容！";
			if (lblMessage.Text != "")
				return;
			else
			{
				//添加任务
				int Result;
				string MissingAddressee;
				//判断是否为添加收件人情况以及删除收件人时是否为发件人情况
				int isDel=0;
				// When the current user is the sender, the recipient list may be changed freely,
				// including removals.
				if(tAddresser.Text==Session["jusername"].ToString())//如果是发件人
				{
					isDel=1;
				}
				else//如果不是发件人
				{
					// A non-empty return is treated as recipients removed by someone other than
					// the sender, so the save is refused with a message.
					MissingAddressee = NoteDet.CheckAddressee(iTaskNo.Text, tAddressee.Text);
					if(MissingAddressee=="")//不是删除收件人情况
					{
						isDel=1;
					}
					else
					{
						isDel=0;
						lblMessage.Text="非发件人不能删除收件人!";
						return;
					}
				}
					
				if(isDel==1)
				{
					// The current user is passed as the editor, and tNote's summary of the change
					// is sent along with the edited fields.
					Result = NoteDet.NoteModify(iTaskNo.Text, tTitle.Text,  
					tDescribe.Value, tNote.Text, tType.SelectedValue, Session["jusername"].ToString(), tAddressee.Text);
					// Success sends the user to My_Notes.aspx; any other result goes to the login
					// page.
					if (Result == 1)
					{
						lblMessage.Text = "任务发送成功!";
						Response.Redirect("My_Notes.aspx");
					}
					else
					{
						Response.Redirect("login.aspx");
					}
				}
				else
				{
					Response.Redirect("login.aspx");	
				}
			}//任务添加结束
		}

		protected void tDescribe_TextChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
