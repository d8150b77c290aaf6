/*
 * Header control that shows either a login form or, for a signed-in user, that user's name and a
 * count of new short messages. Page_Load chooses which table to hide from the jusername session
 * value. On first load it also makes Enter in either text box click the login button.
 * Button1_Click hashes the password and checks name and hash with login.UsernameCount. On a match
 * it stores the display name in session and the power in the juserpower cookie, then moves to the
 * broadcast query page; a mismatch goes to logine.aspx.
 */
namespace WebNote.AboutNote {
    using System;
    using System.Web;
    using System.Web.Security;  
    using System.Data;
    
    public class indexhead : System.Web.UI.UserControl {
        
        /// <summary>
        /// Full MD5 hex of the typed password.
        /// </summary>
        protected string pass1;
        /// <summary>
        /// The 16-character slice of pass1 that is actually sent for checking.
        /// </summary>
        protected string pass2;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
        protected System.Web.UI.WebControls.TextBox username;
        protected System.Web.UI.WebControls.TextBox password;
        protected System.Web.UI.WebControls.DropDownList CookieDate;
        protected System.Web.UI.WebControls.Button LoginHavier;
        protected System.Web.UI.WebControls.HyperLink HyperLink9;
        protected System.Web.UI.HtmlControls.HtmlTable TABLE2;
        protected System.Web.UI.WebControls.Label lusername;
        protected System.Web.UI.WebControls.HyperLink HyperLink3;
        protected System.Web.UI.WebControls.HyperLink Hyperlink5;
        protected System.Web.UI.WebControls.HyperLink HyperLink7;
        
        public WebClassOne.AboutLogin login = new WebClassOne.AboutLogin();
        
        protected void Page_Load(object sender, System.EventArgs e) {
            if ((Session["jusername"] != null)) {
                this.TABLE1.Visible = false;
                this.lusername.Text = Session["jusername"].ToString();
                int MessageCount;
                // Only a positive count shows the message link, whose text also embeds a bgsound
                // tag pointing at a notification sound file.
                MessageCount = login.MessageExits(Session["jusername"].ToString());
                if (MessageCount > 0){
                    HyperLink7.Visible = true;
                    HyperLink7.Text = "[您有<B>" + MessageCount + "</B>条新的短消息]<bgsound src=\"../../images/mail.wav\" border=0>";
                }
            }
            else {
                this.TABLE2.Visible = false;
            }
            if ((this.Page.IsPostBack == false)) {
                // The script reaches the button by its rendered client id Indexhead1_LoginHavier,
                // so it depends on this control being placed with the id Indexhead1.
                username.Attributes["onkeydown"]  = "if (event.keyCode==13){document.all.Indexhead1_LoginHavier.click();return false;}";
                password.Attributes["onkeydown"]  = "if (event.keyCode==13){document.all.Indexhead1_LoginHavier.click();return false;}";
            }
        }
        
        override protected void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }
        
        private void InitializeComponent() {
        }
        
        protected void Button1_Click(object sender, System.EventArgs e) {
            this.pass1 = FormsAuthentication.HashPasswordForStoringInConfigFile(this.password.Text.Trim(),"MD5");
            // With a 32-character hash this is Substring(8, 16), the characters at positions 8 to
            // 23.
            this.pass2 = pass1.Substring(8,(pass1.Length - 16));
            int CheckResult;
            // Single quotes in the name are doubled before the check, e.g. a'b becomes a''b. A
            // result of exactly 1 means the pair matched.
            CheckResult = login.UsernameCount(username.Text.Trim().Replace("'","''"),pass2);
            if ((CheckResult == 1)) {
                int Select;
            Select = Convert.ToInt32(CookieDate.SelectedValue);
            // Select is overwritten with 0 right after parsing, so the else branch runs and
            // juserpower is written without an expiry, which makes it a session cookie. The parse
            // still runs, so a non-numeric list value would throw.
            Select = 0;
                if ((Select != 0)) {
                    DataSet DrvInfo = new DataSet();
                    // Column 1 of the detail row goes to the session as the display name, and
                    // column 2 goes to the cookie as the power.
                    DrvInfo = login.UsernameDet(username.Text.Trim(),"User_Infor");
                    Session["jusername"] = DrvInfo.Tables["User_Infor"].Rows[0][1].ToString();
                    Response.Cookies["juserpower"].Value = DrvInfo.Tables["User_Infor"].Rows[0][2].ToString();
                    Response.Cookies["juserpower"].Expires = DateTime.Now.AddDays(Select);
                }
                else {
                    DataSet DrvInfo = new DataSet();
                    DrvInfo = login.UsernameDet(username.Text.Trim(),"User_Infor");
                    Session["jusername"] = DrvInfo.Tables["User_Infor"].Rows[0][1].ToString();
                    Response.Cookies["juserpower"].Value = DrvInfo.Tables["User_Infor"].Rows[0][2].ToString();
                }
                Response.Redirect("Broadcast_Query.aspx");
            }
            else {
                Response.Redirect("logine.aspx");
            }
        }

        protected void username_TextChanged(object sender, System.EventArgs e)
        {
        }

    }
}
