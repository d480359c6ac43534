<%@ Application Inherits="TestTelerikGridSortEdit.MvcApplication" Language="C#" %>
