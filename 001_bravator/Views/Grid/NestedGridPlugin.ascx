<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    A grid plugin, as script without a script tag (HtmlGridHelper.RenderGridPlugin writes it into a page's script; the
    RenderGridPlugin and ReloadPlugin actions answer with it to be run): window[PluginName], a row expander that opens
    under a row the grid of context NestedGridContext (Grid/LoadData), holding the rows whose ChildLinkID (and
    ChildLinkID2) equal the row's ParentLinkID (and ParentLinkID2), within DataFilter (a DataFilter list as JSON).
    A grid takes it in its plugins (HtmlGridHelper.RenderGrid's config Plugins names it). The function named
    NestedGridListener, when given, is called with each nested grid and its parent row's record.
--%>
<%
    var context = (string)ViewData["NestedGridContext"];
    var filter = ViewData["DataFilter"] as string;
    // The tokens as the page's own grid takes them (RecallController.Filter: strReplace2).
    var tokens = ViewData["strReplace"] as string != null ? new[] { "", (string)ViewData["strReplace"] } : null;
    var grid = HtmlGridHelper.RenderGrid(context, filter, null, tokens);
    var links = new[] { new[] { ViewData["ParentLinkID"] as string, ViewData["ChildLinkID"] as string }, new[] { ViewData["ParentLinkID2"] as string, ViewData["ChildLinkID2"] as string } }
        .Where(l => !string.IsNullOrEmpty(l[0]) && !string.IsNullOrEmpty(l[1])).ToList();
%>
window[<%= ((string)ViewData["PluginName"]).ToJSON() %>] = Ext.create('Ext.grid.plugin.RowWidget', {
    widget: { xtype: 'container', layout: 'fit', defaultBindProperty: null, height: 200 },
    onWidgetAttach: function (plugin, holder, record) {
        if (holder.items.getCount()) return;
        var filters = <%= string.IsNullOrEmpty(filter) ? "[]" : filter %>, listener = window[<%= ((ViewData["NestedGridListener"] as string) ?? "").ToJSON() %>];
        Ext.each(<%= links.ToJSON() %>, function (link) { filters.push({ Column: link[1], Operation: '=', Value: String(record.get(link[0])) }); });
        var store = new Ext.data.JsonStore({
            url: '<%= Url.Content("~/Grid/LoadData") %>', root: 'records', totalProperty: 'totalCount', remoteSort: true, autoLoad: true, fields: <%= grid == null ? "[]" : grid.Store.Fields.ToJSON() %>,
            baseParams: { Context: <%= (context ?? "").ToJSON() %>, Filter: Ext.encode(filters), Tokens: <%= (tokens == null ? "" : string.Join(",", tokens)).ToJSON() %> }
        });
        var nested = new Ext.grid.EditorGridPanel({ store: store, colModel: <%= grid == null ? "[]" : grid.ColumnModel.ToString() %> });
        holder.add(nested);
        if (listener) listener(nested, record);
    }
});
