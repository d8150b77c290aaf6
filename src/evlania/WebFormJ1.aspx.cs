/*
 * Code-behind for a form with title, content and recipient boxes, a recipient-select button, and
 * begin and end date boxes, each with its own button. Its only server-side work is wiring the two
 * date buttons to the client functions openModeBegin and openModeEnd; the event handlers it
 * declares have empty bodies.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.Win32;


namespace evlania
{
	/// <summary>
	/// WebFormJ1 的摘要说明。
	/// </summary>
	public class WebFormJ1 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.TextBox tContent;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.TextBox tTitle;
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator3;
		protected System.Web.UI.WebControls.Button ButtonSelect;
		protected System.Web.UI.WebControls.TextBox tAddressee;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox TextBoxBeginDate;
		protected System.Web.UI.WebControls.Button ButtonBeginDate;
		protected System.Web.UI.WebControls.TextBox TextBoxEndDate;
		protected System.Web.UI.WebControls.Button ButtonEndDate;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Set on every request, postbacks included, so the client handlers are present
			// whenever the page renders.
			ButtonBeginDate.Attributes.Add("onclick","openModeBegin()");
			ButtonEndDate.Attributes.Add("onclick","openModeEnd()");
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

		protected void ButtonBeginDate_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Empty, as are ButtonBeginDate_Click and TextBoxBeginDate_TextChanged, so clicking a date
		/// button does no server work beyond the postback itself.
		/// </summary>
		private void ButtonEndDate_Click(object sender, System.EventArgs e)
		{
			
		}

		protected void TextBoxBeginDate_TextChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
