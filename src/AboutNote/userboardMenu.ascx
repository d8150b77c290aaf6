<%@ Control Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutNote.userboardMenu" %>
<table width="100%" bgcolor="#e0ecff"><tr><td>
<a href="Broadcast_Query.aspx">公告栏</a> |
<a href="user_Notes.aspx">收到的任务</a> |
<a href="My_Notes.aspx">发出的任务</a> |
<a href="Note_Query.aspx">查询收到的任务</a> |
<a href="Note_Send_Query.aspx">查询发出的任务</a> |
<a href="user_Passupdt.aspx">修改密码</a> |
<a href="logout.aspx">退出</a>
</td></tr></table>
