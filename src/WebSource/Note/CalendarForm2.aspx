<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.WebSource.Note.CalendarForm2" %>
<html><head><title>选择日期</title></head>
<body id="Body1" runat="server"><form id="Form1" method="post" runat="server">
<input type="date" id="pick">
<input type="button" value="确定" onclick="window.returnValue = document.getElementById('pick').value; window.close();">
</form></body></html>
