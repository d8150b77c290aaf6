<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.AdminUser.admin_User" %>
<html><head><title>操作员管理</title></head>
<body><form id="Form1" method="post" runat="server">
<h3>操作员列表</h3>
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False">
  <Columns>
    <asp:BoundColumn DataField="tUserName" HeaderText="姓名"></asp:BoundColumn>
    <asp:BoundColumn DataField="tDepart" HeaderText="部门"></asp:BoundColumn>
    <asp:BoundColumn DataField="tEmail" HeaderText="邮件"></asp:BoundColumn>
    <asp:BoundColumn DataField="tMobile" HeaderText="手机"></asp:BoundColumn>
    <asp:BoundColumn DataField="nIsValid" HeaderText="有效"></asp:BoundColumn>
    <asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_User_edit.aspx?id={0}"></asp:HyperLinkColumn>
    <asp:HyperLinkColumn Text="删除" DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_User_del.aspx?id={0}"></asp:HyperLinkColumn>
  </Columns>
</asp:DataGrid>
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_User_add.aspx">添加操作员</asp:HyperLink>
</form></body></html>
