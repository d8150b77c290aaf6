/*
 * Logs the user out by clearing the session user, expiring two cookies and redirecting to
 * index.aspx.
 */
using System;

namespace WebNote.WebSource.Note
{
	/// <summary>
	/// logout 的摘要说明
	/// </summary>
	public class logout : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			Session["jusername"]=null;			
			// Blanking the value and setting an expiry in the past makes the browser delete the
			// cookie rather than keep an empty one.
			Response.Cookies["juserpower"].Value="";
			Response.Cookies["juserpower"].Expires = new DateTime(1979,10,21);
			Response.Cookies["lastlink"].Value="";	
			Response.Cookies["lastlink"].Expires = new DateTime(1979,10,21);		
			// The redirect ends the response, so nothing runs after this line.
			Response.Redirect("index.aspx");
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
	}
}
