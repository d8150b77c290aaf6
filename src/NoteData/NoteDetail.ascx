<%@ Control Language="c#" AutoEventWireup="true" Inherits="WebNote.NoteData.NoteDetail" %>
<%@ Register TagPrefix="FCKeditorV2" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<table id="TABLE3" runat="server" border="1" width="100%">
  <tr><td colspan="2"><asp:Label id="lblHead" runat="server" Font-Bold="True">任务</asp:Label> <asp:Label id="iTaskNo" runat="server"></asp:Label><asp:Label id="iId" runat="server" Visible="False"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblTitle" runat="server">标题</asp:Label></td><td><asp:Label id="tTitle" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblAddresser" runat="server">发件人</asp:Label></td><td><asp:Label id="tAddresser" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblAddressee" runat="server">收件人</asp:Label></td><td><asp:Label id="tAddressee" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblType" runat="server">类别</asp:Label></td><td><asp:Label id="tType" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblPriority" runat="server">优先级</asp:Label></td><td><asp:Label id="tPriority" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblOpenDate" runat="server">新建时间</asp:Label></td><td><asp:Label id="dOpenDate" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblUpdtDate" runat="server">更新时间</asp:Label></td><td><asp:Label id="dUpdtDate" runat="server"></asp:Label></td></tr>
  <tr><td><asp:Label id="lblDescribe" runat="server">内容</asp:Label></td><td><FCKeditorV2:FCKeditor id="tDescribe" runat="server"></FCKeditorV2:FCKeditor></td></tr>
</table>
<asp:Label id="lblReply" runat="server"><a href='Note_Reply.aspx?id=<%= Request.QueryString["id"] %>'>回复</a></asp:Label>
<asp:Label id="lblModify" runat="server"><a href='Note_Modify.aspx?id=<%= Request.QueryString["id"] %>'>修改</a></asp:Label>
<asp:Label id="lblClose" runat="server"><a href='Note_Close.aspx?id=<%= Request.QueryString["id"] %>'>归档</a></asp:Label>
<asp:Button id="cmdClose" runat="server" Text="归档" OnClick="cmdClose_Click"></asp:Button>
<br><b>处理记录</b>
<asp:DataGrid id="DataGrid" runat="server" AutoGenerateColumns="False" Width="100%" OnSelectedIndexChanged="DataGrid_SelectedIndexChanged">
  <Columns>
    <asp:BoundColumn DataField="dDate" HeaderText="时间"></asp:BoundColumn>
    <asp:BoundColumn DataField="tUserName" HeaderText="处理人"></asp:BoundColumn>
    <asp:TemplateColumn HeaderText="动作"><ItemTemplate><%# GetAct(Eval("nAct").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="收件人"><ItemTemplate><%# Get_Addressee_With_iTaskNoiNo(Eval("iTaskNo").ToString(), Eval("iNo").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="说明"><ItemTemplate><%# HttpUtility.HtmlEncode(Eval("tNote").ToString()) %></ItemTemplate></asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
