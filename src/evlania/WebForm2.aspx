<%@ Page Language="c#" AutoEventWireup="true" Inherits="evlania.WebForm2" %>
<html><head><title>WebForm2</title></head>
<body><form id="Form1" method="post" runat="server">
<asp:TextBox id="TextBox1" runat="server"></asp:TextBox>
<asp:Button id="Button1" runat="server" Text="传送" OnClick="Button1_Click"></asp:Button>
</form></body></html>
