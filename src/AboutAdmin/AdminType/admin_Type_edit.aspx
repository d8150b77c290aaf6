<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.AdminType.admin_Type_edit" %>
<html><head><title>编辑文件类别</title></head>
<body><form id="Form1" method="post" runat="server">
<table id="TABLE1" runat="server" border="1">
  <tr><td><asp:Label id="Label1" runat="server">代码</asp:Label></td><td><asp:Label id="tTypeCode" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="Label2" runat="server">名称</asp:Label></td><td><asp:TextBox id="tTypeName" runat="server"></asp:TextBox></td></tr>
  <tr><td><asp:Label id="Label3" runat="server">快捷码</asp:Label></td><td><asp:TextBox id="tTypeFastcode" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="tTypeFastcode" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td colspan="2"><asp:Button id="Button1" runat="server" Text="保存" OnClick="Button1_Click"></asp:Button><asp:Label id="eid" runat="server" Visible="False"></asp:Label></td></tr>
</table>
<table id="TABLE2" runat="server" visible="false"><tr><td><asp:Label id="Label6" runat="server"></asp:Label>
  <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="admin_Type_edit.aspx">继续编辑</asp:HyperLink>
  <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_Type.aspx">返回列表</asp:HyperLink></td></tr></table>
</form></body></html>
