<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- A screen's title: the main menu label ("mnu" + controller) of its controller (ViewData["Controller"] on the
     shared screens), else the controller's name in words. --%>
<%
    var controller = ViewData["Controller"] as string ?? ViewContext.RouteData.GetRequiredString("controller");
    var label = bravator.Helpers.ViewCache.GetScreenConfig("MainMenu").FirstOrDefault(r => r.fieldName == "mnu" + controller && r.fieldLabel != null);
%><%: label != null ? bravator.Helpers.L.__(label.fieldLabel) : System.Text.RegularExpressions.Regex.Replace(controller, "(?<=[a-z])(?=[A-Z])", " ") %>
