/*
 * Shows one broadcast read-only. On every load it fetches the row for the query-string id and
 * copies title, body, type, sender, open date and update date into its labels and the tDescribe
 * editor.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebNote.NoteData
{
	/// <summary>
	/// BroadcastDetail 的摘要说明。
	/// </summary>
	public class BroadcastDetail : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label lblUrl;

		/// <summary>
		/// Used only in Page_Load to load the broadcast row.
		/// </summary>
		public WebClassOne.AboutBroadcast aboutBroadcast = new WebClassOne.AboutBroadcast();
		protected System.Web.UI.HtmlControls.HtmlTable TABLE3;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label lblAddresser;
		protected System.Web.UI.WebControls.Label tAddresser;
		protected System.Web.UI.WebControls.Label lblUpdtDate;
		protected System.Web.UI.WebControls.Label dUpdtDate;
		protected System.Web.UI.WebControls.Label lblOpenDate;
		protected System.Web.UI.WebControls.Label dOpenDate;
		protected System.Web.UI.WebControls.Label lblType;
		protected System.Web.UI.WebControls.Label tType;
		protected System.Web.UI.WebControls.Label lblTitle;
		protected System.Web.UI.WebControls.Label tTitle;
		protected System.Web.UI.WebControls.Label lblDescribe;
		protected FredCK.FCKeditorV2.FCKeditor tDescribe;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			DataSet dsDetail = new DataSet();
			// There is no login check and no IsPostBack test, so the row is reloaded and the
			// fields refilled on every request.
			dsDetail = aboutBroadcast.BroadcastDetail("tBroadcast",Convert.ToInt32(Request.QueryString["id"]));
			// An unknown id, or a missing one (which Convert.ToInt32 turns into 0), yields no
			// rows. The redirect then ends the request before Rows[0] is read.
			if (dsDetail.Tables["tBroadcast"].Rows.Count == 0)
				Response.Redirect("Broadcast_Query.aspx");
			tTitle.Text = dsDetail.Tables["tBroadcast"].Rows[0][1].ToString();
			// The body goes to the editor's Value, so stored markup is handed to the editor rather
			// than shown as label text.
			tDescribe.Value = dsDetail.Tables["tBroadcast"].Rows[0][2].ToString();
			tType.Text = dsDetail.Tables["tBroadcast"].Rows[0][3].ToString();
			tAddresser.Text = dsDetail.Tables["tBroadcast"].Rows[0][4].ToString();
			dOpenDate.Text = dsDetail.Tables["tBroadcast"].Rows[0][5].ToString();
			dUpdtDate.Text = dsDetail.Tables["tBroadcast"].Rows[0][6].ToString();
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
