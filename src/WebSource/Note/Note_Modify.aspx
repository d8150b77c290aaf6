<%@ Page Language="c#" AutoEventWireup="true" ValidateRequest="false" Inherits="WebNote.WebSource.Note.Note_Modify" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../../AboutNote/userboardMenu.ascx" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html><head><title>修改任务</title>
<script type="text/javascript" src="UserSelect.js"></script><script type="text/javascript">var selectTarget = "tAddressee";</script></head>
<body><form id="Form1" method="post" runat="server">
<uc1:userboardMenu id="UserboardMenu1" runat="server"></uc1:userboardMenu>
<asp:Label id="Label1" runat="server"></asp:Label>
<table id="TABLE3" runat="server" border="1" width="100%">
  <tr><td colspan="2"><asp:Label id="lblHead" runat="server" Font-Bold="True">修改任务</asp:Label> <asp:Label id="iTaskNo" runat="server"></asp:Label><asp:Label id="iId" runat="server" Visible="False"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblAddresser" runat="server">发件人</asp:Label></td><td><asp:Label id="tAddresser" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblOpenDate" runat="server">新建时间</asp:Label></td><td><asp:Label id="dOpenDate" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblType" runat="server">类别</asp:Label></td><td><asp:DropDownList id="tType" runat="server"></asp:DropDownList></td></tr>
  <tr><td><asp:Label id="lblPriority" runat="server">优先级</asp:Label></td><td><asp:Label id="tPriority" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblAddressee" runat="server">收件人</asp:Label></td><td><asp:TextBox id="tAddressee" runat="server" Columns="60"></asp:TextBox>
    <asp:Button id="ButtonSelect" runat="server" Text="选择..."></asp:Button></td></tr>
  <tr><td><asp:Label id="lblTitle" runat="server">标题</asp:Label></td><td><asp:TextBox id="tTitle" runat="server" Columns="60"></asp:TextBox></td></tr>
  <tr><td><asp:Label id="lblDescribe" runat="server">内容</asp:Label></td><td><FCKeditorV2:FCKeditor id="tDescribe" runat="server"></FCKeditorV2:FCKeditor></td></tr>
  <tr><td><asp:Label id="lblNote" runat="server">修改说明</asp:Label></td><td><asp:TextBox id="tNote" runat="server" Columns="60"></asp:TextBox></td></tr>
  <tr><td colspan="2"><asp:Button id="ButtonOK" runat="server" Text="发送" OnClick="ButtonOK_Click"></asp:Button>
    <asp:Label id="lblMessage" runat="server" ForeColor="Red"></asp:Label>
    <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="My_Notes.aspx">返回</asp:HyperLink></td></tr>
</table>
</form></body></html>
