<%@ Page Language="c#" %>
<% Response.Redirect("Broadcast_Query.aspx"); %>
