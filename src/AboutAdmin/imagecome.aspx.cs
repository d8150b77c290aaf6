/*
 * Serves a four-digit verification image. MakePassword draws random digits, and Page_Load stores
 * them in Session["CheckNum"] and renders them as a GIF written straight to the response. The
 * session value is set before drawing, so it always matches the code shown in the picture.
 * Response.End stops the page so no markup follows the image bytes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebNote.AboutAdmin
{
	/// <summary>
	/// imagecome 的摘要说明。
	/// </summary>
	public class imagecome : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		#region 
		/// <summary>
		///	随机产生指定位数的验证码
		/// </summary>
		/// <param name="passchars">字符集合</param>
		/// <param name="pwdlen">密码位数</param>
		/// <returns></returns>
		public static string MakePassword(string passchars,int pwdlen) 
		{
			string str ="";
			int iRandNum;
			RNGCryptoServiceProvider rng= new RNGCryptoServiceProvider(); 
			byte[] randBytes = new byte[4];
			for (int i=0; i<pwdlen; i++)
			{ 
				rng.GetBytes(randBytes);
				iRandNum = (int)(BitConverter.ToUInt32(randBytes, 0) % (uint)passchars.Length);
				str= str + passchars[iRandNum];
			} 
			rng.Dispose();
			return str; 
		}
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			#region 
			//设置允许转换为验证码的字符集合;
			String StrChar = "0123456789";
			//调用验证码的生成函数;
			String CheckCode = MakePassword(StrChar,4);
			//将生成的验证码存储到session;
			Session["CheckNum"]=CheckCode;

			//生成图片;
			string sFontFamilyName = "宋体";
			int iFontPixelSize=11;
			// Ten pixels per character gives a 40 by 15 pixel image for the four-digit code.
			int iImageWidth = CheckCode.Length*10;
			int iImageHeight =15;
			System.Drawing.Color clBackgroundColor=System.Drawing.Color.White;
			System.Drawing.Color clTextColor=System.Drawing.Color.DarkRed;
			Font fontTextFont =new Font(sFontFamilyName,iFontPixelSize,System.Drawing.FontStyle.Bold);

			//绘制图片;
			System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(iImageWidth , iImageHeight , System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Graphics gr = Graphics.FromImage(bmp);

			//定义一个矩形对象; 
			System.Drawing.Rectangle ImageRectSize = new Rectangle(0,0,iImageWidth,iImageHeight);
			gr.FillRectangle(new SolidBrush(clBackgroundColor),ImageRectSize);
			gr.DrawString(CheckCode,fontTextFont,new SolidBrush(clTextColor),2,2);

			MemoryStream msImage = new MemoryStream();
			// The bitmap is encoded into memory first, so the graphics objects can be disposed
			// before the bytes are sent.
			bmp.Save(msImage, System.Drawing.Imaging.ImageFormat.Gif);
			gr.Dispose();
			bmp.Dispose();
			// ClearContent drops anything already buffered, so the body holds only GIF data.
			Response.ClearContent();
			Response.ContentType = "image/GIF";
			Response .BinaryWrite(msImage.ToArray());
			Response.End();
			#endregion 
			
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
