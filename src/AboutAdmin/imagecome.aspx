<%@ Page Language="c#" AutoEventWireup="true" Inherits="WebNote.AboutAdmin.imagecome" %>
