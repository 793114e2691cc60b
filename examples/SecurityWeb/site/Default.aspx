<%@ Page Language="C#" %>
<%@ Import Namespace="WelvoZo.Core.Security" %>
<script runat="server">
    void Page_Load(object sender, EventArgs e)
    {
        Autorizacao.GerenciarControlesFilhos(User.Identity, VisibilidadeControle.DESABILITAR, lnkRestrito);
    }
</script>
<html>
<body>
  <p>Olá, <%= HttpUtility.HtmlEncode(User.Identity.Name) %>.</p>
  <p><a href="menu.mnu">Menu</a> <asp:HyperLink ID="lnkRestrito" runat="server" NavigateUrl="Restrito.aspx" Text="Página restrita" /></p>
</body>
</html>
