<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<IEnumerable<l5lob>>" %>
<html>
<body>
<table>
<tr><th>Name</th><th>Title</th><th>Salary</th><th>Hours worked</th><th></th></tr>
<% foreach (var lobbyist in Model) { %>
<tr>
<td><%: lobbyist.name %></td>
<td><%: lobbyist.title %></td>
<td><%: lobbyist.salary.ToString("C") %></td>
<td><%: lobbyist.hours_worked %></td>
<td><%: Html.ActionLink("Edit", "SelectLobbyist", new { id = lobbyist.l5lob_id }) %>
<%: Html.ActionLink("Delete", "DeleteLobbyist", new { id = lobbyist.l5lob_id }) %></td>
</tr>
<% } %>
</table>
<%: Html.ActionLink("New", "InsertLobbyist") %>
</body>
</html>
