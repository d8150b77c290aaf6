<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.AdminUser.admin_User_add" %>
<html><head><title>添加操作员</title></head>
<body><form id="Form1" method="post" runat="server">
<table id="TABLE1" runat="server" border="1">
  <tr><td><asp:Label id="Label1" runat="server">姓名</asp:Label></td><td><asp:TextBox id="tUserName" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="tUserName" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td><asp:Label id="Label2" runat="server">密码</asp:Label></td><td><asp:TextBox id="tPassword" runat="server" TextMode="Password"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="tPassword" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td><asp:Label id="Label3" runat="server">邮件</asp:Label></td><td><asp:TextBox id="tUserEmail" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="tUserEmail" ErrorMessage="必填"></asp:RequiredFieldValidator>
    <asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="tUserEmail" ErrorMessage="邮件格式不对" ValidationExpression="\w+([-+.]\w+)*@\w+([-.]\w+)*"></asp:RegularExpressionValidator></td></tr>
  <tr><td><asp:Label id="Label8" runat="server">手机</asp:Label></td><td><asp:TextBox id="tMobile" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator id="Requiredfieldvalidator4" runat="server" ControlToValidate="tMobile" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td><asp:Label id="Label4" runat="server">部门</asp:Label></td><td><asp:DropDownList id="tDepart" runat="server"></asp:DropDownList></td></tr>
  <tr><td><asp:Label id="Label7" runat="server">权限</asp:Label></td><td><asp:DropDownList id="nUserPower" runat="server">
    <asp:ListItem Value="0">普通用户</asp:ListItem><asp:ListItem Value="1">高级用户</asp:ListItem></asp:DropDownList></td></tr>
  <tr><td><asp:Label id="Label9" runat="server">是否有效</asp:Label></td><td><asp:RadioButtonList id="rblIsValid" runat="server" RepeatDirection="Horizontal">
    <asp:ListItem Value="1" Selected="True">有效</asp:ListItem><asp:ListItem Value="0">无效</asp:ListItem></asp:RadioButtonList></td></tr>
  <tr><td><asp:Label id="Label5" runat="server"></asp:Label></td><td><asp:CheckBoxList id="managelist" runat="server"></asp:CheckBoxList></td></tr>
  <tr><td colspan="2"><asp:Button id="Button1" runat="server" Text="添加" OnClick="Button1_Click"></asp:Button><asp:Label id="Labelist" runat="server"></asp:Label></td></tr>
</table>
<table id="TABLE2" runat="server" visible="false"><tr><td><asp:Label id="Label6" runat="server"></asp:Label>
  <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="admin_User_add.aspx">继续添加</asp:HyperLink>
  <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_User.aspx">返回列表</asp:HyperLink></td></tr></table>
</form></body></html>
