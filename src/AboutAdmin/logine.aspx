<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.logine" %>
<html><body><form id="Form1" method="post" runat="server"></form></body></html>
