<%@ Page Language="c#" AutoEventWireup="true" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../../AboutNote/userboardMenu.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboard_Passupdt" Src="../../NoteData/userboard_Passupdt.ascx" %>
<html><head><title>修改密码</title></head>
<body><form id="Form1" method="post" runat="server">
<uc1:userboardMenu id="UserboardMenu1" runat="server"></uc1:userboardMenu>
<uc1:userboard_Passupdt id="userboard_Passupdt1" runat="server"></uc1:userboard_Passupdt>
</form></body></html>
