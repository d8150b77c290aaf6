<%@ Page Language="c#" AutoEventWireup="true" Inherits="evlania.WebFormJ1" %>
<html><head><title>WebFormJ1</title>
<script type="text/javascript">
// The date dialog (CalendarForm2) hands the picked date back through window.returnValue.
function openDate(id) {
  if (!window.showModalDialog) return;
  var date = window.showModalDialog("../WebSource/Note/CalendarForm2.aspx", "", "dialogWidth:300px;dialogHeight:200px");
  if (date) document.getElementById(id).value = date;
}
function openModeBegin() { openDate("TextBoxBeginDate"); }
function openModeEnd() { openDate("TextBoxEndDate"); }
</script></head>
<body><form id="Form1" method="post" runat="server">
<table border="1">
  <tr><td><asp:Label id="Label2" runat="server">收件人</asp:Label></td><td><asp:TextBox id="tAddressee" runat="server"></asp:TextBox>
    <asp:Button id="ButtonSelect" runat="server" Text="选择..." CausesValidation="False"></asp:Button>
    <asp:RequiredFieldValidator id="Requiredfieldvalidator3" runat="server" ControlToValidate="tAddressee" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td><asp:Label id="Label12" runat="server">标题</asp:Label></td><td><asp:TextBox id="tTitle" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="tTitle" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td><asp:Label id="Label13" runat="server">内容</asp:Label></td><td><asp:TextBox id="tContent" runat="server"></asp:TextBox>
    <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="tContent" ErrorMessage="必填"></asp:RequiredFieldValidator></td></tr>
  <tr><td>起止日期</td><td><asp:TextBox id="TextBoxBeginDate" runat="server" OnTextChanged="TextBoxBeginDate_TextChanged"></asp:TextBox>
    <asp:Button id="ButtonBeginDate" runat="server" Text="..." CausesValidation="False" OnClick="ButtonBeginDate_Click"></asp:Button> 至
    <asp:TextBox id="TextBoxEndDate" runat="server"></asp:TextBox><asp:Button id="ButtonEndDate" runat="server" Text="..." CausesValidation="False"></asp:Button></td></tr>
</table>
<asp:Button id="Button3" runat="server" Text="提交"></asp:Button>
</form></body></html>
