/*
 * Code for the user-side menu control. Its code adds no behaviour: Page_Load is empty and
 * InitializeComponent wires no events.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebNote.AboutNote
{
	/// <summary>
	///		userboardMenu 的摘要说明：用户端菜单。
	/// </summary>
	public class userboardMenu : System.Web.UI.UserControl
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
