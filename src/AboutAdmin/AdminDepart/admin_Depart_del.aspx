<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.AdminDepart.admin_Depart_del" %>
<html><head><title>删除部门</title></head>
<body><form id="Form1" method="post" runat="server">
<table id="TABLE2" runat="server"><tr><td><asp:Label id="Label6" runat="server"></asp:Label> <input type="hidden" name="admincheck" value="<%= Session["admincheck"] %>"><asp:Button id="ButtonDel" runat="server" Text="确认删除"></asp:Button>
  <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="admin_Depart.aspx">部门列表</asp:HyperLink>
  <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_Depart.aspx">返回列表</asp:HyperLink></td></tr></table>
</form></body></html>
