<%@ Page Language="c#" AutoEventWireup="true" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../../AboutNote/userboardMenu.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboard_Notes" Src="../../NoteData/userboard_Notes.ascx" %>
<html><head><title>收到的任务</title></head>
<body><form id="Form1" method="post" runat="server">
<uc1:userboardMenu id="UserboardMenu1" runat="server"></uc1:userboardMenu>
<uc1:userboard_Notes id="userboard_Notes1" runat="server"></uc1:userboard_Notes>
</form></body></html>
