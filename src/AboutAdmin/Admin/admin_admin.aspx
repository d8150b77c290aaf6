<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.Admin.admin_admin" %>
<html><head><title>管理员管理</title></head>
<body><form id="Form1" method="post" runat="server">
<h3>管理员列表</h3>
<asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False" OnSelectedIndexChanged="DataGridAdmin_SelectedIndexChanged">
  <Columns>
    <asp:BoundColumn DataField="AdminName" HeaderText="管理员"></asp:BoundColumn>
    <asp:BoundColumn DataField="AdminEmail" HeaderText="邮件"></asp:BoundColumn>
    <asp:TemplateColumn HeaderText="权限"><ItemTemplate><%# GetPower(DataBinder.Eval(Container.DataItem, "AdminPower").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="LastLoginTime" HeaderText="最后登录"></asp:BoundColumn>
    <asp:BoundColumn DataField="LastLoginIp" HeaderText="登录地址"></asp:BoundColumn>
    <asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_admin_edit.aspx?id={0}"></asp:HyperLinkColumn>
    <asp:HyperLinkColumn Text="删除" DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_admin_del.aspx?id={0}"></asp:HyperLinkColumn>
  </Columns>
</asp:DataGrid>
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_admin_add.aspx">添加管理员</asp:HyperLink>
</form></body></html>
