<%@ Page Language="c#" AutoEventWireup="true" %>
<%@ Register TagPrefix="uc1" TagName="login" Src="../AboutAdminData/login.ascx" %>
<html><head><title>WebNote 后台管理</title></head>
<body><form id="Form1" method="post" runat="server"><uc1:login id="Login1" runat="server"></uc1:login></form></body></html>
