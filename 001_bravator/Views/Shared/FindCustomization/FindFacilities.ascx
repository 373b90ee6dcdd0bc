<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- The facility find screen (Facility/Find, menu Facilities > Mobile Check-Out and Check-In): the MET/TEAM Mobile tool
     is requested for the chosen facilities (MetMobile/RequestExe; Check-In needs none), once MetMobile/FindOpenApplications
     finds no calibration software open; the file it builds downloads from the file manager. Where the screen picks for
     another one (app.pick), it is left as it is. --%>
<script>
    (function () {
        if (window.parent !== window && window.parent.app && window.parent.app.onPicked) return;
        var panel = Ext.getCmp(Ext.get('find').first().id), results = panel.items.getAt(1);
        var patch = function (grid) { grid.getSelectionModel().setSelectionMode('MULTI'); };
        if (results.down('grid')) patch(results.down('grid'));
        results.on('add', function (p, grid) { patch(grid); });
        var request = function (checkIn) {
            var grid = results.down('grid'), ids = grid ? Ext.Array.map(grid.getSelectionModel().getSelection(), function (r) { return r.get('UID'); }) : [];
            if (!checkIn && !ids.length) return;
            app.post(app.root + 'MetMobile/FindOpenApplications', {}, function (open) {
                if (open.message) { Ext.Msg.alert('MET/TEAM Mobile', open.message); return; }
                app.post(app.root + 'MetMobile/RequestExe', { checkInMode: checkIn, facilities: ids }, function (reply) {
                    if (reply.success) window.location = app.root + 'FileManager/DownloadFile/' + reply.message;
                    else Ext.Msg.alert('Error', reply.Message || 'Failed.');
                });
            });
        };
        panel.getDockedItems('toolbar[dock="top"]')[0].add('-',
            { text: 'Mobile Check-Out', itemId: 'mobileCheckOut', handler: function () { request(false); } },
            { text: 'Mobile Check-In', itemId: 'mobileCheckIn', handler: function () { request(true); } });
    })();
</script>
