<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<string>" %>
<%-- A context grid as script: the "new Ext.grid.EditorGridPanel( … )" text of GridController.GenerateGrid, which the
     caller evaluates (the find screen). --%><%= Model %>
