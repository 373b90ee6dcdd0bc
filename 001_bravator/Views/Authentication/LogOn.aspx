<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.LogOnModel>" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Log On</asp:Content>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server">
    <script src="<%: Url.Content("~/node_modules/node-forge/dist/forge.min.js") %>"></script>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <form id="logon" action="<%: Url.Action("LogOn", "Authentication") %>" method="post">
        <div><%: Html.LabelFor(m => m.UserName) %> <%: Html.TextBoxFor(m => m.UserName) %></div>
        <div><%: Html.LabelFor(m => m.Password) %> <%: Html.PasswordFor(m => m.Password) %></div>
        <div id="message" style="color: red"></div>
        <input type="submit" id="logon-submit" value="Log On" />
    </form>
    <script>
        // The password travels RSA-encrypted (PKCS#1 v1.5, hex) under the key decryptPassword holds.
        var modulus = "<%= bravator.Helpers.Encryption.GetClientRSAKey() %>";
        document.getElementById("logon").onsubmit = function (e) {
            e.preventDefault();
            var key = forge.pki.rsa.setPublicKey(new forge.jsbn.BigInteger(modulus, 16), new forge.jsbn.BigInteger("10001", 16));
            var password = document.getElementById("Password").value;
            var body = "UserName=" + encodeURIComponent(document.getElementById("UserName").value) +
                "&Password=" + (password ? forge.util.bytesToHex(key.encrypt(password, "RSAES-PKCS1-V1_5")) : "");
            var xhr = new XMLHttpRequest();
            xhr.open("POST", this.action);
            xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            xhr.onload = function () {
                var reply = JSON.parse(xhr.responseText);
                if (reply.Success)
                    window.location = new URLSearchParams(window.location.search).get("ReturnUrl") || "<%: Url.Content("~/") %>";
                else
                    document.getElementById("message").textContent = reply.ErrMsg;
            };
            xhr.send(body);
        };
    </script>
</asp:Content>
