<%@ Page Language="c#" %>
<html><head><title>WebForm1</title></head>
<body>WebForm2 传来的文字：<b><%= HttpUtility.HtmlEncode(((evlania.WebForm2)Context.Handler).Text1) %></b></body></html>
