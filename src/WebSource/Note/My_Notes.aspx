<%@ Page Language="c#" AutoEventWireup="true" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../../AboutNote/userboardMenu.ascx" %>
<%@ Register TagPrefix="uc1" TagName="myboard_Notes" Src="../../NoteData/myboard_Notes.ascx" %>
<html><head><title>发出的任务</title></head>
<body><form id="Form1" method="post" runat="server">
<uc1:userboardMenu id="UserboardMenu1" runat="server"></uc1:userboardMenu>
<uc1:myboard_Notes id="myboard_Notes1" runat="server"></uc1:myboard_Notes>
</form></body></html>
