<%@ Page Language="c#" AutoEventWireup="false" Inherits="WebNote.WebSource.Note.Test1" %>
<html><head><title>Test1</title></head><body>Test1</body></html>
