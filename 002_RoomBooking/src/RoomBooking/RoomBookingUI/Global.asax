<%@ Application Language="C#" %>
<script runat="server">
    void Application_Error(object sender, EventArgs e)
    {
        AppGlobals.MailHelper.SendErrorEmail(Request.Path, Server.GetLastError().GetBaseException().Message);
    }
</script>
