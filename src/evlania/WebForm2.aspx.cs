/*
 * Page with a text box whose text is exposed through the Text1 property. Clicking Button1 hands
 * the request to WebForm1.aspx with Server.Transfer, so the target can reach this page through
 * Context.Handler and read Text1.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace evlania
{
	/// <summary>
	/// WebForm2 的摘要说明。
	/// </summary>
	public class WebForm2 : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Button Button1;
	
		/// <summary>
		/// Read-only view of the box's text for the page that receives the transfer.
		/// </summary>
		public string Text1 
		{
			get
			{
				return TextBox1.Text;
			}
		}
		protected void Page_Load(object sender, System.EventArgs e)
		{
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
			// Server.Transfer runs WebForm1.aspx within the same request without a browser round
			// trip, so the address bar still shows this page.
			Server.Transfer("WebForm1.aspx");
		}
	}
}
