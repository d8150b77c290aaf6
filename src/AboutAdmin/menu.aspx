<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.menu" %>
<%@ Register TagPrefix="uc1" TagName="menu" Src="../AboutAdminData/menu.ascx" %>
<html><head><title>菜单</title></head>
<body><form id="Form1" method="post" runat="server">
<uc1:menu id="Menu1" runat="server"></uc1:menu><br>
<asp:Label id="Label1" runat="server">管理员：</asp:Label><asp:Label id="Label2" runat="server"></asp:Label><br>
<asp:HyperLink id="hplMain" runat="server" NavigateUrl="mainboard.aspx" Target="_top">管理首页</asp:HyperLink><br>
<asp:HyperLink id="hplAdmin" runat="server" NavigateUrl="Admin/admin_admin.aspx" Target="main">管理员管理</asp:HyperLink><br>
<asp:HyperLink id="HyperLink4" runat="server" NavigateUrl="Admin/admin_admin_add.aspx" Target="main">添加管理员</asp:HyperLink><br>
<asp:HyperLink id="hplPassEdit" runat="server" NavigateUrl="Admin/admin_admin_passedit.aspx" Target="main">修改密码</asp:HyperLink><br>
<asp:HyperLink id="hplBroadcast" runat="server" NavigateUrl="AdminBroadcast/admin_Broadcast.aspx" Target="main">公告管理</asp:HyperLink><br>
<asp:HyperLink id="HyperLink6" runat="server" NavigateUrl="AdminBroadcast/admin_Broadcast_add.aspx" Target="main">发布公告</asp:HyperLink><br>
<asp:HyperLink id="hplDepart" runat="server" NavigateUrl="AdminDepart/admin_Depart.aspx" Target="main">部门管理</asp:HyperLink><br>
<asp:HyperLink id="hplGroup" runat="server" NavigateUrl="AdminGroup/admin_Group.aspx" Target="main">邮件组管理</asp:HyperLink><br>
<asp:HyperLink id="hplType" runat="server" NavigateUrl="AdminType/admin_Type.aspx" Target="main">文件类别管理</asp:HyperLink><br>
<asp:HyperLink id="hplPriority" runat="server" NavigateUrl="Adminpriority/admin_Priority.aspx" Target="main">优先级管理</asp:HyperLink><br>
<asp:HyperLink id="hplUser" runat="server" NavigateUrl="AdminUser/admin_User.aspx" Target="main">操作员管理</asp:HyperLink><br>
<asp:HyperLink id="hplHome" runat="server" NavigateUrl="../WebSource/Note/index.aspx" Target="_top">网站首页</asp:HyperLink><br>
<asp:HyperLink id="hplLogout" runat="server" NavigateUrl="login.aspx" Target="_top">重新登录</asp:HyperLink>
</form></body></html>
