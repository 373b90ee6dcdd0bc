<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="bravator.Helpers" %>
<%-- The temperature and humidity sensors' latest readings (getAmbConditionsGridData, from the RHT.ini file the system
     default "Work Order – Temperature and Humidity Data" names); a chosen reading goes into the work order
     (?nCallSheetUID=) as its temperature and humidity, the one reading of a file of one sensor without a choice. --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("Ambient Conditions") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="ambient-title"><%: L.__("Ambient Conditions") %></h2>
    <div id="ambient"></div>
    <script>
        Ext.onReady(function () {
            var id = '<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["nCallSheetUID"] ?? "") %>';
            var use = function (temperature, humidity) {
                app.post('<%= Url.Action("DynamicForm") %>?model.CallSheets=' + id + '&CallSheets.cTemperature=&CallSheets.cHumidity=',
                    { 'CallSheets.cTemperature': temperature, 'CallSheets.cHumidity': humidity },
                    function () { window.location = '<%= Url.Action("Edit") %>/' + id; });
            };
            var store = Ext.create('Ext.data.Store', { fields: ['Sensor', 'Temperature', 'Humidity', { name: 'AmbientTime', type: 'date', dateFormat: 'MS' }] });
            var grid = Ext.create('Ext.grid.Panel', {
                renderTo: 'ambient', itemId: 'ambientGrid', width: 640, height: 320, store: store,
                columns: [{ text: 'Sensor', dataIndex: 'Sensor', flex: 1 }, { text: 'Temperature', dataIndex: 'Temperature' }, { text: 'Humidity', dataIndex: 'Humidity' },
                    { text: 'Time', dataIndex: 'AmbientTime', xtype: 'datecolumn', format: 'm/d/Y H:i', width: 140 }],
                buttons: [
                    { text: 'Use', itemId: 'use', handler: function () {
                        var r = grid.getSelectionModel().getSelection()[0];
                        if (r && id) use(r.get('Temperature'), r.get('Humidity'));
                    } },
                    { text: 'Back', itemId: 'back', handler: function () { history.back(); } }
                ]
            });
            var load = function () {
                Ext.Ajax.request({ url: '<%= Url.Action("getAmbConditionsGridData") %>', method: 'POST', success: function (response) {
                    var reply = Ext.decode(response.responseText, true) || {};
                    if (reply.success) store.loadData(reply.data); else Ext.Msg.alert('Ambient Conditions', Ext.String.htmlEncode(reply.error || 'Failed.'));
                } });
            };
            // A file of one sensor (checkForSingleSection) leaves nothing to choose: its readings go into the work order.
            if (!id) load();
            else Ext.Ajax.request({ url: '<%= Url.Action("checkForSingleSection") %>', method: 'POST', success: function (response) {
                var reply = Ext.decode(response.responseText, true) || {};
                if (reply.success) use(reply.data[0].Temperature, reply.data[0].Humidity); else load();
            } });
        });
    </script>
</asp:Content>
