<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.WebSource.Note.User_Select" %>
<html><head><title>选择收件人</title></head>
<body><form id="Form2" method="post" runat="server">
<table id="Table3" runat="server" width="100%"><tr valign="top"><td>
<b>操作员</b>
<asp:DataGrid id="UsersList" runat="server" AutoGenerateColumns="False">
  <Columns>
    <asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox id="SelectCheckBox" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="tUserName" HeaderText="姓名"></asp:BoundColumn>
    <asp:BoundColumn DataField="tDepart" HeaderText="部门"></asp:BoundColumn>
    <asp:TemplateColumn HeaderText="取消"><ItemTemplate><asp:CheckBox id="UnSelectCheckBox" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
  </Columns>
</asp:DataGrid></td><td>
<b>邮件组</b>
<asp:DataGrid id="GroupList" runat="server" AutoGenerateColumns="False">
  <Columns>
    <asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox id="SelectCheckBox" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="tGroupName" HeaderText="邮件组"></asp:BoundColumn>
  </Columns>
</asp:DataGrid></td></tr></table>
<asp:Button id="SubmitButton" runat="server" Text="确定" OnClick="SubmitButton_Click"></asp:Button>
<asp:TextBox id="txtAddresseeList" runat="server" Columns="40"></asp:TextBox><br>
<asp:Label id="Message" runat="server"></asp:Label>
</form></body></html>
