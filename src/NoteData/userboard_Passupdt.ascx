<%@ Control Language="c#" AutoEventWireup="true" Inherits="WebNote.NoteData.userboard_PassUpdt" %>
<table id="TABLE1" runat="server" border="1">
  <tr><td><asp:Label id="Label1" runat="server">旧密码</asp:Label></td><td><asp:TextBox id="oldpass" runat="server" TextMode="Password"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="oldpass" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td><asp:Label id="Label2" runat="server">新密码</asp:Label></td><td><asp:TextBox id="newpass" runat="server" TextMode="Password"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="newpass" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td><asp:Label id="Label3" runat="server">确认新密码</asp:Label></td><td><asp:TextBox id="newpass1" runat="server" TextMode="Password"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="newpass1" ErrorMessage="必填"></asp:RequiredFieldValidator>
    <asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="newpass1" ControlToCompare="newpass" ErrorMessage="两次输入的新密码不同"></asp:CompareValidator></td></tr>
  <tr><td colspan="2"><asp:Button id="ButtonPass" runat="server" Text="修改" OnClick="ButtonPass_Click"></asp:Button></td></tr>
</table>
<table id="TABLE2" runat="server" visible="false"><tr><td>密码修改成功。
  <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="~/WebSource/Note/Broadcast_Query.aspx">返回公告栏</asp:HyperLink></td></tr></table>
