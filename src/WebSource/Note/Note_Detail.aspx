<%@ Page Language="c#" AutoEventWireup="true" ValidateRequest="false" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../../AboutNote/userboardMenu.ascx" %>
<%@ Register TagPrefix="uc1" TagName="NoteDetail" Src="../../NoteData/NoteDetail.ascx" %>
<html><head><title>任务详情</title></head>
<body><form id="Form1" method="post" runat="server">
<uc1:userboardMenu id="UserboardMenu1" runat="server"></uc1:userboardMenu>
<uc1:NoteDetail id="NoteDetail1" runat="server"></uc1:NoteDetail>
</form></body></html>
