<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.AdminGroup.admin_Group_add" %>
<html><head><title>添加邮件组</title></head>
<body><form id="Form1" method="post" runat="server">
<table id="TABLE1" runat="server" border="1">
  <tr><td><asp:Label id="lblGroup" runat="server">组名</asp:Label></td><td><asp:TextBox id="txtGroupName" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtGroupName" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td><asp:Label id="lblMember" runat="server">成员</asp:Label></td><td><asp:CheckBoxList id="cblUserList" runat="server" RepeatColumns="5"></asp:CheckBoxList></td></tr>
  <tr><td colspan="2"><asp:Button id="btnOK" runat="server" Text="确定" OnClick="btnOK_Click"></asp:Button></td></tr>
</table>
<table id="TABLE2" runat="server" visible="false"><tr><td><asp:Label id="lblMessage" runat="server"></asp:Label>
  <asp:HyperLink id="hplGroupAdd" runat="server" NavigateUrl="admin_Group_add.aspx">继续添加</asp:HyperLink>
  <asp:HyperLink id="hplGroup" runat="server" NavigateUrl="admin_Group.aspx">返回列表</asp:HyperLink></td></tr></table>
</form></body></html>
