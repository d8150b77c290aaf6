<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.WebSource.Note.logout" %>
<html><body><form id="Form1" method="post" runat="server"></form></body></html>
