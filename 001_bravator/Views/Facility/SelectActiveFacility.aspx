<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%--
    FacilityController.SelectActiveFacility: the facility the user works in, chosen among the user's facilities
    (Facility/GetFacilitiesForUser) and posted back (SelectActiveFacility, field Facility).
--%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Active Facility</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2 id="active-facility-title">Active Facility</h2>
    <div id="active-facility"></div>
    <script>
        Ext.onReady(function () {
            var root = app.root, active = <%= bravator.Models.NorbetraUser.CurrentUser.ActiveFacility %>;
            var store = Ext.create('Ext.data.Store', {
                fields: ['nFacilityUID', 'cFacilityName'], autoLoad: true,
                proxy: { type: 'ajax', url: root + 'Facility/GetFacilitiesForUser', actionMethods: { read: 'POST' }, reader: { type: 'json', rootProperty: 'data' } },
                listeners: { load: function () { if (store.findExact('nFacilityUID', active) >= 0) form.down('#Facility').setValue(active); } }
            });
            var form = Ext.create('Ext.form.Panel', {
                renderTo: 'active-facility', width: 480, bodyPadding: 10,
                items: [{ xtype: 'combo', itemId: 'Facility', name: 'Facility', fieldLabel: 'Facility', store: store, queryMode: 'local',
                          displayField: 'cFacilityName', valueField: 'nFacilityUID', editable: false, allowBlank: false, anchor: '100%' }],
                buttons: [{ text: 'Select', itemId: 'select', handler: function () {
                    app.submit(form, root + 'Facility/SelectActiveFacility', function () { window.location = root; });
                } }]
            });
        });
    </script>
</asp:Content>
