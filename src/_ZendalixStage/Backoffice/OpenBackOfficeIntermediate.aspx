<%@ Page Language="C#" CodeFile="OpenBackOfficeIntermediate.aspx.cs" Inherits="OpenBackOfficeIntermediate" %>
<html>
<body>
<form id="form1" runat="server" target="frmBackOffice">
    <input type="hidden" id="hidUrl" runat="server" />
    <input type="hidden" id="hidLink" runat="server" />
    <input type="hidden" id="hidMethod" runat="server" />
    <input type="hidden" id="hidUserId" runat="server" />
    <input type="hidden" id="hidSessionId" runat="server" />
    <input type="hidden" id="hidCallingApp" runat="server" />
    <input type="hidden" id="hidTargetApp" runat="server" />
    <input type="hidden" id="hidReport" runat="server" />
    <input type="hidden" id="hidQueryStr" runat="server" />
    <div id="divBackOffice" runat="server" style="display:none">
        <iframe name="frmBackOffice" style="width:100%;height:100%"></iframe>
    </div>
</form>
<script>
    window.onload = function () {
        var form = document.getElementById('form1');
        form.action = document.getElementById('hidUrl').value + document.getElementById('hidQueryStr').value;
        form.submit();
    };
</script>
</body>
</html>
