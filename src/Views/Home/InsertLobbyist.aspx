<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<% Html.RenderPartial("SelectLobbyist"); %>
