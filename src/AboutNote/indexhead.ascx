<%@ Control Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutNote.indexhead" %>
<table id="TABLE1" runat="server" width="100%" bgcolor="#f0f0f0"><tr><td>
  用户名 <asp:TextBox id="username" runat="server" Columns="12" OnTextChanged="username_TextChanged"></asp:TextBox>
  密码 <asp:TextBox id="password" runat="server" Columns="12" TextMode="Password"></asp:TextBox>
  <asp:DropDownList id="CookieDate" runat="server"><asp:ListItem Value="0">不保存</asp:ListItem><asp:ListItem Value="1">保存一天</asp:ListItem>
    <asp:ListItem Value="30">保存一月</asp:ListItem></asp:DropDownList>
  <asp:Button id="LoginHavier" runat="server" Text="登录" OnClick="Button1_Click" CausesValidation="False"></asp:Button>
  <asp:HyperLink id="HyperLink9" runat="server" NavigateUrl="~/AboutAdmin/login.aspx">后台管理</asp:HyperLink>
</td></tr></table>
<table id="TABLE2" runat="server" width="100%" bgcolor="#f0f0f0"><tr><td>
  欢迎您，<asp:Label id="lusername" runat="server"></asp:Label>
  <asp:HyperLink id="HyperLink7" runat="server" NavigateUrl="~/WebSource/Note/user_Notes.aspx" Visible="False"></asp:HyperLink>
  <asp:HyperLink id="HyperLink3" runat="server" NavigateUrl="~/WebSource/Note/user_Passupdt.aspx">修改密码</asp:HyperLink>
  <asp:HyperLink id="Hyperlink5" runat="server" NavigateUrl="~/WebSource/Note/logout.aspx">退出</asp:HyperLink>
</td></tr></table>
