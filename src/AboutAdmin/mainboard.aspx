<%@ Page Language="c#" AutoEventWireup="true" %>
<html><head><title>WebNote 后台管理</title></head>
<frameset cols="200,*"><frame name="menu" src="menu.aspx"><frame name="main" src="Admin/admin_admin.aspx"></frameset></html>
