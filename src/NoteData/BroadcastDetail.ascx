<%@ Control Language="c#" AutoEventWireup="true" Inherits="WebNote.NoteData.BroadcastDetail" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<table id="TABLE3" runat="server" border="1" width="100%">
  <tr><td colspan="2"><asp:Label id="Label5" runat="server" Font-Bold="True">公告</asp:Label><asp:Label id="lblUrl" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblTitle" runat="server">标题</asp:Label></td><td><asp:Label id="tTitle" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblAddresser" runat="server">发布人</asp:Label></td><td><asp:Label id="tAddresser" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblType" runat="server">类别</asp:Label></td><td><asp:Label id="tType" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblOpenDate" runat="server">发布时间</asp:Label></td><td><asp:Label id="dOpenDate" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblUpdtDate" runat="server">更新时间</asp:Label></td><td><asp:Label id="dUpdtDate" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblDescribe" runat="server">内容</asp:Label></td><td><FCKeditorV2:FCKeditor id="tDescribe" runat="server"></FCKeditorV2:FCKeditor></td></tr>
</table>
<asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="~/WebSource/Note/Broadcast_Query.aspx">返回公告栏</asp:HyperLink>
