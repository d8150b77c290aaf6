<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.Adminpriority.admin_priority_add" %>
<html><head><title>添加优先级</title></head>
<body><form id="Form1" method="post" runat="server">
<table id="TABLE1" runat="server" border="1">
  <tr><td><asp:Label id="Label1" runat="server">代码</asp:Label></td><td><asp:TextBox id="tPriorityCode" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="tPriorityCode" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td><asp:Label id="Label2" runat="server">名称</asp:Label></td><td><asp:TextBox id="tPriorityName" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="tPriorityName" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td><asp:Label id="Label3" runat="server">快捷码</asp:Label></td><td><asp:TextBox id="tPriorityFastcode" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="tPriorityFastcode" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td colspan="2"><asp:Button id="Button1" runat="server" Text="添加" OnClick="Button1_Click"></asp:Button><asp:Label id="Labelist" runat="server"></asp:Label></td></tr>
</table>
<table id="TABLE2" runat="server" visible="false"><tr><td><asp:Label id="Label6" runat="server"></asp:Label>
  <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="admin_Priority_add.aspx">继续添加</asp:HyperLink>
  <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_Priority.aspx">返回列表</asp:HyperLink></td></tr></table>
</form></body></html>
