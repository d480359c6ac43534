<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<l5lob>" %>
<html>
<body>
<% using (Html.BeginForm("UpdateLobbyist", "Home")) { %>
<%: Html.Hidden("id", Model == null ? 0 : Model.l5lob_id) %>
<p>Name <%: Html.TextBox("name") %></p>
<p>Title <%: Html.TextBox("title") %></p>
<p>Salary <%: Html.TextBox("salary") %></p>
<p>Hours worked <%: Html.TextBox("hours_worked") %></p>
<input type="submit" value="Save" />
<% } %>
</body>
</html>
