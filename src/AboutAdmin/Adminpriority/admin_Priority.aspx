<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.AdminPriority.admin_priority" %>
<html><head><title>优先级管理</title></head>
<body><form id="Form1" method="post" runat="server">
<h3>优先级列表</h3>
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False" OnSelectedIndexChanged="DataGridAdmin_SelectedIndexChanged">
  <Columns>
    <asp:BoundColumn DataField="tCode" HeaderText="代码"></asp:BoundColumn>
    <asp:BoundColumn DataField="tName" HeaderText="名称"></asp:BoundColumn>
    <asp:BoundColumn DataField="tFastcode" HeaderText="快捷码"></asp:BoundColumn>
    <asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_Priority_edit.aspx?id={0}"></asp:HyperLinkColumn>
    <asp:HyperLinkColumn Text="删除" DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_Priority_del.aspx?id={0}"></asp:HyperLinkColumn>
  </Columns>
</asp:DataGrid>
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_Priority_add.aspx">添加优先级</asp:HyperLink>
</form></body></html>
