<%@ Application Inherits="WebNote.Global" %>
