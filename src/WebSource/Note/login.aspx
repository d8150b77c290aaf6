<%@ Page Language="c#" AutoEventWireup="true" %>
<%@ Register TagPrefix="uc1" TagName="indexhead" Src="../../AboutNote/indexhead.ascx" %>
<html><head><title>WebNote</title></head>
<body><form id="Form1" method="post" runat="server">
<uc1:indexhead id="Indexhead1" runat="server"></uc1:indexhead>
<h3>WebNote 企业公告与任务</h3>
</form></body></html>
