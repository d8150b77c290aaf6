<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.WebSource.Note.WebRand" %>
<html><head><title>WebRand</title></head>
<body><form id="Form2" method="post" runat="server">
请输入一个整数：<asp:TextBox id="TextBox1" runat="server"></asp:TextBox>
<asp:RequiredFieldValidator id="Require1" runat="server" ControlToValidate="TextBox1" ErrorMessage="必须输入一个数" Text="*"></asp:RequiredFieldValidator>
<asp:CompareValidator id="Compare1" runat="server" ControlToValidate="TextBox1" Operator="DataTypeCheck" Type="Integer" ErrorMessage="输入的不是整数" Text="*"></asp:CompareValidator>
<asp:Button id="Button1" runat="server" Text="提交"></asp:Button>
<asp:Label id="lblOutput" runat="server"></asp:Label>
<asp:ValidationSummary id="Summary1" runat="server" HeaderText="输入有误："></asp:ValidationSummary>
</form></body></html>
