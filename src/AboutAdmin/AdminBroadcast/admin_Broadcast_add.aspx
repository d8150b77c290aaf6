<%@ Page Language="c#" AutoEventWireup="true" ValidateRequest="false" Inherits="WebNote.AboutAdmin.AdminBroadcast.admin_Broadcast_add" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html><head><title>发布公告</title></head>
<body><form id="Form1" method="post" runat="server">
<table id="TABLE1" runat="server" border="1">
  <tr><td><asp:Label id="Label1" runat="server">标题</asp:Label></td><td><asp:TextBox id="tTitle" runat="server" Columns="60"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="tTitle" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td><asp:Label id="Label2" runat="server">内容</asp:Label></td><td><FCKeditorV2:FCKeditor id="tContent" runat="server"></FCKeditorV2:FCKeditor></td></tr>
  <tr><td><asp:Label id="Label4" runat="server">类别</asp:Label></td><td><asp:DropDownList id="tType" runat="server"></asp:DropDownList></td></tr>
  <tr><td colspan="2"><asp:Button id="Button1" runat="server" Text="发布" OnClick="Button1_Click"></asp:Button><asp:Label id="Labelist" runat="server"></asp:Label></td></tr>
</table>
<table id="TABLE2" runat="server" visible="false"><tr><td><asp:Label id="Label6" runat="server"></asp:Label>
  <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="admin_Broadcast_add.aspx">继续发布</asp:HyperLink>
  <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_Broadcast.aspx">返回列表</asp:HyperLink></td></tr></table>
</form></body></html>
