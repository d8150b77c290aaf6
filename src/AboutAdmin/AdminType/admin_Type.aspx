<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.AdminType.admin_Type" %>
<html><head><title>文件类别管理</title></head>
<body><form id="Form1" method="post" runat="server">
<h3>文件类别列表</h3>
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False" OnSelectedIndexChanged="DataGridAdmin_SelectedIndexChanged">
  <Columns>
    <asp:BoundColumn DataField="tCode" HeaderText="代码"></asp:BoundColumn>
    <asp:BoundColumn DataField="tName" HeaderText="名称"></asp:BoundColumn>
    <asp:BoundColumn DataField="tFastcode" HeaderText="快捷码"></asp:BoundColumn>
    <asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_Type_edit.aspx?id={0}"></asp:HyperLinkColumn>
    <asp:HyperLinkColumn Text="删除" DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_Type_del.aspx?id={0}"></asp:HyperLinkColumn>
  </Columns>
</asp:DataGrid>
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_Type_add.aspx">添加文件类别</asp:HyperLink>
</form></body></html>
