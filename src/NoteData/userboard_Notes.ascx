<%@ Control Language="c#" AutoEventWireup="true" Inherits="WebNote.NoteData.userboard_Notes" %>
<b>收到的任务</b> <asp:Button id="ButtonSort" runat="server" Text="按更新时间排序" OnClick="ButtonSort_Click"></asp:Button>
<asp:DataGrid id="DataGrid" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%"
  OnPageIndexChanged="DataGrid_Page" OnSelectedIndexChanged="DataGrid_SelectedIndexChanged">
  <PagerStyle NextPageText="下一页" PrevPageText="上一页"></PagerStyle>
  <Columns>
    <asp:TemplateColumn HeaderText="标题"><ItemTemplate><a href='Note_Detail.aspx?id=<%# Eval("iTaskNo") %>'><%# GetName(Eval("tTitle").ToString(), Eval("nStatus").ToString()) %></a></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# GetStatus(Eval("nStatus").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="发件人"><ItemTemplate><%# Get_Status_With_iTaskNo_tAddresser(Eval("iTaskNo").ToString(), Eval("tAddresser").ToString(), Eval("nStatus").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="类别"><ItemTemplate><%# GetType(Eval("tType").ToString(), Eval("nStatus").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="优先级"><ItemTemplate><%# GetPriority(Eval("tPriority").ToString(), Eval("nStatus").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="更新时间"><ItemTemplate><%# GetUpdtDate(Eval("dUpdtDate").ToString(), Eval("nStatus").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn><ItemTemplate><a href='Note_Reply.aspx?id=<%# Eval("iTaskNo") %>'>回复</a></ItemTemplate></asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
<asp:CheckBox id="chk1" runat="server" Text="数字分页" AutoPostBack="True"></asp:CheckBox>
<asp:Label id="lblCurrentIndex" runat="server"></asp:Label> <asp:Label id="lblPageCount" runat="server"></asp:Label> <asp:Label id="lblPageSize" runat="server"></asp:Label>
