<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.Admin.admin_admin_edit" %>
<html><head><title>编辑管理员</title></head>
<body><form id="Form1" method="post" runat="server">
<table id="TABLE1" runat="server" border="1">
  <tr><td><asp:Label id="Label1" runat="server">用户名</asp:Label></td><td><asp:Label id="count" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="Label2" runat="server">密码</asp:Label></td><td><asp:TextBox id="word" runat="server" TextMode="Password"></asp:TextBox><asp:Label id="Label7" runat="server">（不改请留空）</asp:Label></td></tr>
  <tr><td><asp:Label id="Label3" runat="server">邮件</asp:Label></td><td><asp:TextBox id="email" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="email" ErrorMessage="必填"></asp:RequiredFieldValidator>
    <asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="email" ErrorMessage="邮件格式不对" ValidationExpression="\w+([-+.]\w+)*@\w+([-.]\w+)*"></asp:RegularExpressionValidator></td></tr>
  <tr><td><asp:Label id="Label4" runat="server">权限</asp:Label></td><td><asp:DropDownList id="power" runat="server">
    <asp:ListItem Value="0">普通操作员</asp:ListItem><asp:ListItem Value="1">高级操作员</asp:ListItem></asp:DropDownList></td></tr>
  <tr><td><asp:Label id="Label5" runat="server">管理频道</asp:Label></td><td><asp:CheckBoxList id="managelist" runat="server"></asp:CheckBoxList></td></tr>
  <tr><td colspan="2"><asp:Button id="Button1" runat="server" Text="保存" OnClick="Button1_Click"></asp:Button></td></tr>
</table>
<asp:Label id="Labelist" runat="server" Visible="False"></asp:Label><asp:Label id="eid" runat="server" Visible="False"></asp:Label><asp:Label id="eword" runat="server" Visible="False"></asp:Label>
<table id="TABLE2" runat="server" visible="false"><tr><td><asp:Label id="Label6" runat="server"></asp:Label>
  <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="admin_admin_add.aspx">继续编辑</asp:HyperLink>
  <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_admin.aspx">返回列表</asp:HyperLink></td></tr></table>
</form></body></html>
