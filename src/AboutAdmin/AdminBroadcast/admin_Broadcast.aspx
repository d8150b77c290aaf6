<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.AdminBroadcast.admin_Broadcast" %>
<html><head><title>公告管理</title></head>
<body><form id="Form1" method="post" runat="server">
<h3>公告列表</h3>
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False">
  <Columns>
    <asp:BoundColumn DataField="tTitle" HeaderText="标题"></asp:BoundColumn>
    <asp:BoundColumn DataField="tType" HeaderText="类别"></asp:BoundColumn>
    <asp:BoundColumn DataField="tAddresser" HeaderText="发布人"></asp:BoundColumn>
    <asp:BoundColumn DataField="dUpdtDate" HeaderText="更新时间"></asp:BoundColumn>
    <asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_Broadcast_edit.aspx?id={0}"></asp:HyperLinkColumn>
    <asp:HyperLinkColumn Text="删除" DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_Broadcast_del.aspx?id={0}"></asp:HyperLinkColumn>
  </Columns>
</asp:DataGrid>
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_Broadcast_add.aspx">发布公告</asp:HyperLink>
</form></body></html>
