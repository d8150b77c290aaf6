<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.Admin.admin_admin_passedit" %>
<html><head><title>修改密码</title></head>
<body><form id="Form1" method="post" runat="server">
<table id="TABLE1" runat="server" border="1">
  <tr><td><asp:Label id="Label1" runat="server">旧密码</asp:Label></td><td><asp:TextBox id="wordo" runat="server" TextMode="Password"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="wordo" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td><asp:Label id="Label2" runat="server">新密码</asp:Label></td><td><asp:TextBox id="wordn" runat="server" TextMode="Password"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="wordn" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td><asp:Label id="Label3" runat="server">确认新密码</asp:Label></td><td><asp:TextBox id="wordnr" runat="server" TextMode="Password"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="wordnr" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td colspan="2"><asp:Button id="Button1" runat="server" Text="修改" OnClick="Button1_Click"></asp:Button></td></tr>
</table>
<table id="TABLE2" runat="server" visible="false"><tr><td><asp:Label id="Label6" runat="server"></asp:Label>
  <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="admin_admin.aspx">返回</asp:HyperLink></td></tr></table>
</form></body></html>
