<%@ Control Language="c#" AutoEventWireup="true" Inherits="WebNote.NoteData.myboard_Notes" %>
<b>发出的任务</b>
<asp:DataGrid id="DataGrid" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%"
  OnPageIndexChanged="DataGrid_Page" OnSelectedIndexChanged="DataGrid_SelectedIndexChanged">
  <PagerStyle NextPageText="下一页" PrevPageText="上一页"></PagerStyle>
  <Columns>
    <asp:TemplateColumn HeaderText="标题"><ItemTemplate><a href='Note_Detail.aspx?id=<%# Eval("iTaskNo") %>'><%# GetName(Eval("tTitle").ToString(), Eval("nStatus").ToString()) %></a></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# Get_Status_With_iStatus(Eval("nStatus").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="收件人/状态"><ItemTemplate><%# Get_AddresseeActNo_With_iTaskNo(Eval("iTaskNo").ToString(), Eval("tAddresser").ToString(), Eval("nStatus").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="更新时间"><ItemTemplate><%# GetUpdtDate(Eval("dUpdtDate").ToString(), Eval("nStatus").ToString()) %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn><ItemTemplate><a href='Note_Modify.aspx?id=<%# Eval("iTaskNo") %>'>修改</a> <a href='Note_Close.aspx?id=<%# Eval("iTaskNo") %>'>归档</a></ItemTemplate></asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
<asp:CheckBox id="chk1" runat="server" Text="数字分页" AutoPostBack="True"></asp:CheckBox>
<asp:Label id="lblCurrentIndex" runat="server"></asp:Label> <asp:Label id="lblPageCount" runat="server"></asp:Label> <asp:Label id="lblPageSize" runat="server"></asp:Label>
