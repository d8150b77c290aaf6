// Stand-in for the third-party FCKeditor rich-text control (FredCK.FCKeditorV2), which no
// package registry serves: a plain textarea whose Value is rendered and read back from the post.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;

namespace FredCK.FCKeditorV2
{
	public class FCKeditor : Control, IPostBackDataHandler
	{
		public string Value
		{
			get { return (string)ViewState["Value"] ?? ""; }
			set { ViewState["Value"] = value; }
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<textarea name=\"" + UniqueID + "\" id=\"" + ClientID + "\" rows=\"12\" cols=\"80\">"
				+ HttpUtility.HtmlEncode(Value) + "</textarea>");
		}

		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			Value = postCollection[postDataKey];
			return false;
		}

		public void RaisePostDataChangedEvent()
		{
		}
	}
}
