<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.AdminGroup.admin_Group_edit" %>
<html><head><title>编辑邮件组</title></head>
<body><form id="Form1" method="post" runat="server">
<table id="TABLE1" runat="server" border="1">
  <tr><td><asp:Label id="lblGroupName" runat="server">组名</asp:Label></td><td><asp:Label id="txtGroupName" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblGroupMember" runat="server">成员</asp:Label></td><td><asp:CheckBoxList id="cblUserList" runat="server" RepeatColumns="5"></asp:CheckBoxList></td></tr>
  <tr><td colspan="2"><asp:Button id="btnOK" runat="server" Text="确定" OnClick="btnOK_Click"></asp:Button></td></tr>
</table>
<table id="TABLE2" runat="server" visible="false"><tr><td><asp:Label id="lblMessage" runat="server"></asp:Label>
  <asp:HyperLink id="hplEdit" runat="server" NavigateUrl="admin_Group.aspx">邮件组列表</asp:HyperLink>
  <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../mainboard.aspx" Target="_top">管理首页</asp:HyperLink></td></tr></table>
</form></body></html>
