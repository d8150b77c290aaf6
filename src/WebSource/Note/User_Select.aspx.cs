/*
 * Recipient picker that lists operators and mail groups in two grids and pre-ticks operators
 * already named in Session["ReceiverList"]. On submit it builds a comma-separated recipient list
 * from ticked operators and the members of ticked groups, minus any operator marked in the
 * unselect column. The result is saved back to Session["ReceiverList"] and returned to the opening
 * window through window.returnValue before the window closes. Message mirrors the choices as "-
 * name<br>" lines, and ErrorStatus counts selections to decide whether to report that nothing was
 * chosen.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using WebClassOne;

namespace WebNote.WebSource.Note
{
	/// <summary>
	/// User_Select 的摘要说明。
	/// </summary>
	public class User_Select : System.Web.UI.Page
	{
		#region 
		/// <summary>
		/// Read-only access to the list text built by SubmitButton_Click.
		/// </summary>
		public string tAddresseeList
		{
			get { return txtAddresseeList.Text; }
		}
		#endregion 
		//获得SQL数据库
		public AboutUserN Addressee=new AboutUserN();//操作员列表
		public AboutGroup GroupLst=new AboutGroup();//组成员列表
		


		protected System.Web.UI.HtmlControls.HtmlForm Form2;
		protected System.Web.UI.HtmlControls.HtmlTable Table3;
		//有部门属性的操作员列表
		protected System.Web.UI.WebControls.DataGrid UsersList;	
		//邮件组列表	
		protected System.Web.UI.WebControls.DataGrid GroupList;

		protected System.Web.UI.WebControls.Button SubmitButton;
		protected System.Web.UI.WebControls.Label Message;
		protected System.Web.UI.WebControls.TextBox txtAddresseeList;
		
		#region 
		//从数据库中取出组成员
		public string GetGroupMember(string tGroupNameA)
		{
			return GroupLst.Get_Member(tGroupNameA);
		}
		#endregion 

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				
				//获得操作员列表
				
				DataSet RecordListDataSet = new DataSet();
				// Cells[1] of each row is the cell every selection routine below reads as the
				// name, so the grids' column order matters to all of them.
				RecordListDataSet = Addressee.UserList("tUser",Session["IsValid"].ToString() );
				UsersList.DataSource = RecordListDataSet.Tables["tUser"].DefaultView;
				UsersList.DataBind();
				//获得邮件组列表
				DataSet RecordListDataSet1 = new DataSet();
				RecordListDataSet1 = GroupLst.GroupList("tGroup");
				GroupList.DataSource = RecordListDataSet1.Tables["tGroup"].DefaultView;
				GroupList.DataBind();
				//从ReceiverList中提取已经选取的操作员
				foreach(DataGridItem item in UsersList.Items)
				{
					// Pre-ticking runs only on first load and after binding, because the rows and
					// their checkboxes exist only once DataBind has run.
					AddSelectionFlag(item);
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
		/// <summary>
		/// 设定操作员选择
		/// 设定窗口返回值
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void SubmitButton_Click(object sender, System.EventArgs e)
		{

			/// <summary>
			/// 出错处理：没有选择收件人
			/// </summary>
			int ErrorStatus=0;
			// Both outputs are rebuilt from scratch on each submit, so earlier picks carry over
			// only through boxes that are still ticked.
			Message.Text="你选择了: <br>";
			txtAddresseeList.Text="";
			//操作员选择列表
			foreach(DataGridItem item in UsersList.Items)
			{
				DetermineSelection(item, ref ErrorStatus);
			}
			//邮件组选择列表
			foreach(DataGridItem item in GroupList.Items)
			{
				GroupSelection(item, ref ErrorStatus );
			}
			/// <summary>
			/// 操作员不为空情况
			/// </summary>
			if (txtAddresseeList.Text!="") 
			{
				int len= txtAddresseeList.Text.Length;
				// Strips the leading comma added before each name and appends a trailing one, so
				// ",alice,bob" becomes "alice,bob,", the form AddSelectionFlag parses.
				txtAddresseeList.Text = txtAddresseeList.Text.Substring(1,len-1)+",";//去掉第一个逗号
				//如果有被取消的情况
				foreach(DataGridItem item in UsersList.Items)
				{
					CheckBox cb;
					cb = (CheckBox) item.FindControl("UnSelectCheckBox");
					if (cb!=null)
					{
						if (cb.Checked)
						{
							//取消被选择的标识
							//附加文本
							string ListStr="- "+item.Cells[1].Text+"<br>";
							Message.Text=Message.Text.Replace(ListStr,"");
							//清除指定操作员
							ListStr=","+item.Cells[1].Text+",";
							// Wrapping the list in commas lets the replace match whole names only:
							// in ",alice,bob,", replacing ",bob," with "," gives ",alice,", and
							// Substring(1) leaves "alice,".
							txtAddresseeList.Text=(","+txtAddresseeList.Text).Replace(ListStr,",").Substring(1);
							ErrorStatus++;
						}

					}
				}
				//如果选中接收操作员
				Session["ReceiverList"]=txtAddresseeList.Text;
				// The list is placed inside a single-quoted script string and sent as the dialog's
				// return value, and then the window closes itself.
				Response.Write ("<script language=javascript>window.returnValue='"+txtAddresseeList.Text+"';window.close();</script>");    
			}//收件人不为空
			else
				//收件人为空
			{
				txtAddresseeList.Text="";
			}//收件人为空
			// The count stays 0 only when no box was ticked in either grid, and then the message
			// is replaced.
			if (ErrorStatus==0) 
			{
				Message.Text="没选择";
			}
		}
		/// <summary>
		/// 选择操作员
		/// </summary>
		/// <param name="item"></param>
		/// <param name="count"></param>
		private void DetermineSelection(DataGridItem item, ref int count)
		{
			CheckBox cb = (CheckBox)item.FindControl("SelectCheckBox");
			if (cb != null)
			{
				if (cb.Checked == true)
				{
					Message.Text += "- " + item.Cells[1].Text + "<br>";
					txtAddresseeList.Text +="," + item.Cells[1].Text;
					count = count + 1;
				}
			}
		}
		/// <summary>
		/// 选择组成员
		/// </summary>
		/// <param name="item"></param>
		/// <param name="count"></param>
		private void GroupSelection(DataGridItem item, ref int count)
		{
			CheckBox cb = (CheckBox) item.FindControl("SelectCheckBox");
			if (cb != null)
			{
				if (cb.Checked == true)
				{
					Message.Text += "- " + item.Cells[1].Text + "<br>";
					// Unlike operators, group members get no comma added here; the string is
					// appended exactly as Get_Member returns it.
					txtAddresseeList.Text +=  GroupLst.Get_Member(item.Cells[1].Text);
					count = count + 1;
				}
			}
		}
		/// <summary>
		/// 是否选择标记
		/// </summary>
		/// <param name="item"></param>
		private void AddSelectionFlag(DataGridItem item)
		{
			int len;
			string name;
			// Session["ReceiverList"] must be set before the first load, because ToString on a
			// missing key throws.
			string ReceiverList=Session["ReceiverList"].ToString();
			if(ReceiverList.Length == 0)
			{
				//收件人为空
			}
			else
			{
				do
				{
					// Each pass cuts the text up to the next comma, so "alice,bob," yields alice,
					// then bob, and stops at the empty rest; text that does not end in a comma
					// leaves IndexOf at -1, and Substring throws.
					len=ReceiverList.IndexOf(",");
					name=ReceiverList.Substring(0,len);
					ReceiverList=ReceiverList.Substring(len+1);
					if (item.Cells[1].Text == name)
					{
						CheckBox cb = (CheckBox)item.FindControl("SelectCheckBox");
						if (cb != null)
						{
							cb.Checked = true;
							// The loop stops at the first match, and the whole list is parsed
							// again for the next row.
							break;
						}
					}
				}while((ReceiverList!=""));
			}
		}

	}
}
