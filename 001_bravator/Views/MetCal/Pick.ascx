<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%@ Import Namespace="bravator.Helpers" %>
<%--
    A find screen of the calibration software: the records of a grid context (ViewData["PickContext"], its tokens
    ViewData["PickTokens"]); Select (or a double-click) marks the chosen record, which the page keeps in #selected-uid
    and shows, for the calibration software that hosts the page to read.
--%>
<%
    var context = (string)ViewData["PickContext"];
    var tokens = ViewData["PickTokens"] as string[];
    var grid = Html.RenderGrid(context, "", null, tokens);
%>
    <div id="pick"></div>
    <p>Selected: <span id="selection">none</span><input type="hidden" id="selected-uid" value="" /></p>
    <script>
        Ext.onReady(function () {
            var grid = <%= grid == "" ? "null" : grid %>;
            if (!grid) { Ext.get('pick').setHtml('Nothing to choose from.'); return; }
            grid.itemId = 'pickGrid';
            var choose = function (record) {
                if (!record) return;
                var label = Ext.Array.map(Ext.Array.filter(grid.getColumns(), function (c) { return !c.hidden && c.dataIndex; }), function (c) { return record.get(c.dataIndex); }).join(' ');
                Ext.get('selection').setHtml(Ext.String.htmlEncode(label));
                Ext.getDom('selected-uid').value = record.get('UID');
            };
            grid.addDocked({ xtype: 'toolbar', dock: 'top', items: [{ text: 'Select', itemId: 'select', handler: function () { choose(grid.getSelectionModel().getSelection()[0]); } }] });
            grid.on('rowdblclick', function (view, record) { choose(record); });
            Ext.create('Ext.panel.Panel', { renderTo: 'pick', layout: 'fit', height: 400, items: [grid] });
        });
    </script>
