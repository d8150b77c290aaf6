<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.AdminGroup.admin_Group" %>
<html><head><title>邮件组管理</title></head>
<body><form id="Form1" method="post" runat="server">
<h3>邮件组列表</h3>
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False" OnSelectedIndexChanged="DataGridAdmin_SelectedIndexChanged">
  <Columns>
    <asp:BoundColumn DataField="tGroupName" HeaderText="邮件组"></asp:BoundColumn>
    <asp:BoundColumn DataField="nCount" HeaderText="成员数"></asp:BoundColumn>
    <asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="tGroupName" DataNavigateUrlFormatString="admin_Group_edit.aspx?id={0}"></asp:HyperLinkColumn>
    <asp:HyperLinkColumn Text="删除" DataNavigateUrlField="tGroupName" DataNavigateUrlFormatString="admin_Group_del.aspx?id={0}"></asp:HyperLinkColumn>
  </Columns>
</asp:DataGrid>
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_Group_add.aspx">添加邮件组</asp:HyperLink>
</form></body></html>
