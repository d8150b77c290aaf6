<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.WebSource.Note.logine" %>
<%@ Register TagPrefix="uc1" TagName="logininfor" Src="../../AboutNote/logininfor.ascx" %>
<html><head><title>登录失败</title></head>
<body><form id="Form1" method="post" runat="server">
<asp:Label id="Label1" runat="server">登录失败</asp:Label><br>
<uc1:logininfor id="Logine1" runat="server"></uc1:logininfor>
</form></body></html>
