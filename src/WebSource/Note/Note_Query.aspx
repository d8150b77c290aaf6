<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.WebSource.Note.Note_Query" %>
<%@ Register TagPrefix="uc1" TagName="indexhead" Src="../../AboutNote/indexhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../../AboutNote/userboardMenu.ascx" %>
<html><head><title>查询收到的任务</title>
<script type="text/javascript" src="UserSelect.js"></script><script type="text/javascript">var selectTarget = "txtAddresser";</script></head>
<body><form id="Form1" method="post" runat="server">
<uc1:indexhead id="Indexhead2" runat="server"></uc1:indexhead>
<uc1:userboardMenu id="UserboardMenu1" runat="server"></uc1:userboardMenu>
<table id="TABLE3" runat="server" border="1" width="100%">
  <tr><td colspan="2"><asp:Label id="lblHead" runat="server" Font-Bold="True">查询收到的任务</asp:Label></td></tr>
  <tr><td><asp:Label id="lblAddresser" runat="server">发件人</asp:Label></td><td><asp:TextBox id="txtAddresser" runat="server" Columns="40" OnTextChanged="txtAddresser_TextChanged"></asp:TextBox>
    <asp:Button id="ButtonSelect" runat="server" Text="选择..." OnClick="ButtonSelect_Click"></asp:Button></td></tr>
  <tr><td><asp:CheckBox id="chkType" runat="server" Text="类别" AutoPostBack="True" OnCheckedChanged="chkType_CheckedChanged"></asp:CheckBox></td><td><asp:DropDownList id="tType" runat="server" Enabled="False"></asp:DropDownList></td></tr>
  <tr><td><asp:CheckBox id="chkPriority" runat="server" Text="优先级" AutoPostBack="True" OnCheckedChanged="chkPriority_CheckedChanged"></asp:CheckBox></td><td><asp:DropDownList id="tPriority" runat="server" Enabled="False"></asp:DropDownList></td></tr>
  <tr><td><asp:Label id="Label2" runat="server">标题</asp:Label></td><td><asp:TextBox id="txtTitle" runat="server" Columns="40"></asp:TextBox></td></tr>
  <tr><td><asp:Label id="lblDescribe" runat="server">内容</asp:Label></td><td><asp:TextBox id="txtDescribe" runat="server" Columns="40"></asp:TextBox></td></tr>
  <tr><td><asp:Label id="Label3" runat="server">日期</asp:Label></td><td><asp:TextBox id="txtDate1" runat="server" Columns="10"></asp:TextBox>
    <asp:Label id="lblDate2" runat="server">至</asp:Label><asp:TextBox id="txtDate2" runat="server" Columns="10"></asp:TextBox>
    <asp:Label id="lblDate3" runat="server">（2006-01-02 或 20060102）</asp:Label></td></tr>
  <tr><td colspan="2"><asp:Button id="ButtonOK" runat="server" Text="查询" OnClick="ButtonOK_Click"></asp:Button></td></tr>
</table>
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
  </Columns>
</asp:DataGrid>
<asp:Label id="Label4" runat="server"></asp:Label><asp:Label id="lblCurrentIndex" runat="server"></asp:Label> <asp:Label id="lblPageCount" runat="server"></asp:Label> <asp:Label id="lblPageSize" runat="server"></asp:Label>
<asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="Broadcast_Query.aspx">返回公告栏</asp:HyperLink>
</form></body></html>
