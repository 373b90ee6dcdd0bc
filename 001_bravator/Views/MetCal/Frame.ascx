<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%--
    A screen of the application inside a calibration software screen (ViewData["FrameUrl"]), without its own header.
    A find screen in it (ViewData["FramePick"]) hands its choice back here (app.onPicked), which keeps it in
    #selected-uid and shows it, for the calibration software that hosts the page to read.
--%>
    <iframe id="frame" src="<%: ViewData["FrameUrl"] %>" style="border: 0; width: 100%; height: 600px"></iframe>
<% if (ViewData["FramePick"] != null) { %>
    <p>Selected: <span id="selection">none</span><input type="hidden" id="selected-uid" value="" /></p>
    <script>
        app.onPicked = function (records) {
            Ext.get('selection').setHtml(Ext.String.htmlEncode(String(records[0].get('UID'))));
            Ext.getDom('selected-uid').value = records[0].get('UID');
        };
    </script>
<% } %>
