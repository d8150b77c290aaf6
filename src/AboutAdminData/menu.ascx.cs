/*
 * Code for the admin menu title control. Its code adds no behaviour: Page_Load is empty and
 * InitializeComponent wires no events.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebNote.AboutAdminData
{
	/// <summary>
	///		menu 的摘要说明：管理菜单的标题。
	/// </summary>
	public class menu : System.Web.UI.UserControl
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{    
		}
		#endregion
	}
}
