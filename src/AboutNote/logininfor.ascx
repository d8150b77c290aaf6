<%@ Control Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutNote.logininfor" %>
<asp:Label id="Label1" runat="server" ForeColor="Red">用户名或密码错误，或该用户已停用。</asp:Label>
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="~/WebSource/Note/login.aspx">返回重新登录</asp:HyperLink>
