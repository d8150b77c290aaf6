<%@ Page Language="c#" AutoEventWireup="true" ValidateRequest="false" Inherits="WebNote.WebSource.Note.Note_Reply" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../../AboutNote/userboardMenu.ascx" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<html><head><title>回复任务</title>
<script type="text/javascript" src="UserSelect.js"></script><script type="text/javascript">var selectTarget = "tTmp";</script></head>
<body><form id="Form1" method="post" runat="server">
<uc1:userboardMenu id="UserboardMenu1" runat="server"></uc1:userboardMenu>
<asp:Label id="Label1" runat="server"></asp:Label>
<table id="TABLE3" runat="server" border="1" width="100%">
  <tr><td colspan="2"><asp:Label id="lblHead" runat="server" Font-Bold="True">回复任务</asp:Label> <asp:Label id="iTaskNo" runat="server"></asp:Label><asp:Label id="iId" runat="server" Visible="False"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblTitle" runat="server">标题</asp:Label></td><td><asp:Label id="tTitle" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblAddresser" runat="server">发件人</asp:Label></td><td><asp:Label id="tAddresser" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblType" runat="server">类别</asp:Label></td><td><asp:Label id="tType" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblPriority" runat="server">优先级</asp:Label></td><td><asp:Label id="tPriority" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblOpenDate" runat="server">新建时间</asp:Label></td><td><asp:Label id="dOpenDate" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblUpdtDate" runat="server">更新时间</asp:Label></td><td><asp:Label id="dUpdtDate" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblDescribe" runat="server">内容</asp:Label></td><td><FCKeditorV2:FCKeditor id="tDescribe" runat="server"></FCKeditorV2:FCKeditor></td></tr>
  <tr><td><asp:Label id="lblAddressee" runat="server">回复给</asp:Label></td><td><asp:TextBox id="tAddressee" runat="server" Columns="60" OnTextChanged="tAddressee_TextChanged"></asp:TextBox>
    <asp:Button id="ButtonSelect" runat="server" Text="选择..." OnClick="ButtonSelect_Click"></asp:Button>
    <asp:TextBox id="tTmp" runat="server" style="display:none" OnTextChanged="tTmp_TextChanged"></asp:TextBox></td></tr>
  <tr><td><asp:Label id="lblNote" runat="server">回复内容</asp:Label></td><td><asp:TextBox id="tNote" runat="server" Columns="60" OnTextChanged="tNote_TextChanged"></asp:TextBox></td></tr>
  <tr><td colspan="2"><asp:Button id="ButtonOK" runat="server" Text="回复" OnClick="ButtonOK_Click"></asp:Button>
    <asp:Label id="lblMessage" runat="server" ForeColor="Red"></asp:Label><asp:Label id="lblReply" runat="server"></asp:Label><asp:Label id="lblReplay" runat="server"></asp:Label></td></tr>
</table>
</form></body></html>
