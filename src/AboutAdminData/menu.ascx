<%@ Control Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdminData.menu" %>
<b>WebNote 管理菜单</b>
