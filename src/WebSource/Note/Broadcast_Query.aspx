<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.WebSource.Note.Broadcast_Query" %>
<%@ Register TagPrefix="uc1" TagName="indexhead" Src="../../AboutNote/indexhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../../AboutNote/userboardMenu.ascx" %>
<html><head><title>公告栏</title></head>
<body><form id="Form1" method="post" runat="server">
<uc1:indexhead id="indexhead1" runat="server"></uc1:indexhead>
<uc1:userboardMenu id="userboardMenu1" runat="server"></uc1:userboardMenu>
<asp:Label id="Label2" runat="server"></asp:Label>
<table id="TABLE3" runat="server" width="100%"><tr><td>
  <asp:Label id="lblHead" runat="server" Font-Bold="True">公告栏</asp:Label>
  <asp:CheckBox id="chkType" runat="server" Text="按类别" AutoPostBack="True" OnCheckedChanged="chkType_CheckedChanged"></asp:CheckBox>
  <asp:DropDownList id="tType" runat="server" Enabled="False"></asp:DropDownList>
  <asp:Button id="ButtonOK" runat="server" Text="查询" OnClick="ButtonOK_Click"></asp:Button>
</td></tr></table>
<asp:DataGrid id="DataGrid" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" Width="100%"
  OnPageIndexChanged="DataGrid_Page" OnSelectedIndexChanged="DataGrid_SelectedIndexChanged">
  <PagerStyle NextPageText="下一页" PrevPageText="上一页"></PagerStyle>
  <Columns>
    <asp:TemplateColumn HeaderText="标题"><ItemTemplate><a href='Broadcast_Detail.aspx?id=<%# DataBinder.Eval(Container.DataItem, "id") %>'><%# HttpUtility.HtmlEncode(DataBinder.Eval(Container.DataItem, "tTitle").ToString()) %></a></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="tType" HeaderText="类别"></asp:BoundColumn>
    <asp:BoundColumn DataField="tAddresser" HeaderText="发布人"></asp:BoundColumn>
    <asp:BoundColumn DataField="dUpdtDate" HeaderText="更新时间"></asp:BoundColumn>
  </Columns>
</asp:DataGrid>
<asp:CheckBox id="chk1" runat="server" Text="数字分页" AutoPostBack="True"></asp:CheckBox>
<asp:Label id="lblCurrentIndex" runat="server"></asp:Label> <asp:Label id="lblPageCount" runat="server"></asp:Label> <asp:Label id="lblPageSize" runat="server"></asp:Label>
</form></body></html>
