// Opens User_Select.aspx as a dialog; the list it returns (window.returnValue) goes into the field whose id is selectTarget.
// Where the browser has no modal dialog, the names are typed into the field as "a,b,".
function openModeSelect() {
  if (!window.showModalDialog) return;
  var list = window.showModalDialog("User_Select.aspx", "", "dialogWidth:500px;dialogHeight:500px");
  if (list) document.getElementById(selectTarget).value = list;
}
