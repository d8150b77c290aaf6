<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.AdminDepart.admin_Depart" %>
<html><head><title>部门管理</title></head>
<body><form id="Form1" method="post" runat="server">
<h3>部门列表</h3>
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False">
  <Columns>
    <asp:BoundColumn DataField="tCode" HeaderText="代码"></asp:BoundColumn>
    <asp:BoundColumn DataField="tName" HeaderText="名称"></asp:BoundColumn>
    <asp:BoundColumn DataField="tFastcode" HeaderText="快捷码"></asp:BoundColumn>
    <asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_Depart_edit.aspx?id={0}"></asp:HyperLinkColumn>
    <asp:HyperLinkColumn Text="删除" DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_Depart_del.aspx?id={0}"></asp:HyperLinkColumn>
  </Columns>
</asp:DataGrid>
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../mainboard.aspx" Target="_top">管理首页</asp:HyperLink>
</form></body></html>
