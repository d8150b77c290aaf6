<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.WebSource.Note.Broadcast_Detail" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../../AboutNote/userboardMenu.ascx" %>
<%@ Register TagPrefix="uc1" TagName="BroadcastDetail" Src="../../NoteData/BroadcastDetail.ascx" %>
<html><head><title>公告</title></head>
<body><form id="Form1" method="post" runat="server">
<uc1:userboardMenu id="UserboardMenu1" runat="server"></uc1:userboardMenu>
<asp:Label id="Label1" runat="server"></asp:Label>
<uc1:BroadcastDetail id="BroadcastDetail1" runat="server"></uc1:BroadcastDetail>
</form></body></html>
