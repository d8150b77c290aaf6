<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.AdminGroup.admin_Group_del" %>
<html><head><title>删除邮件组</title></head>
<body><form id="Form1" method="post" runat="server">
<table id="TABLE2" runat="server"><tr><td><asp:Label id="lblMessage" runat="server"></asp:Label> <input type="hidden" name="admincheck" value="<%= Session["admincheck"] %>"><asp:Button id="ButtonDel" runat="server" Text="确认删除"></asp:Button>
  <asp:HyperLink id="hplGroup" runat="server" NavigateUrl="admin_Group.aspx">邮件组列表</asp:HyperLink>
  <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../mainboard.aspx" Target="_top">管理首页</asp:HyperLink></td></tr></table>
</form></body></html>
