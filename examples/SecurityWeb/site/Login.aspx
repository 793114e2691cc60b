<%@ Page Language="C#" %>
<%@ Import Namespace="WelvoZo.Core.Security" %>
<script runat="server">
    string mensagem = "";

    void Page_Load(object sender, EventArgs e)
    {
        if (Request.HttpMethod == "POST")
        {
            bool usuarioExiste;
            Principal principal = new Principal(Request.Form["login"], Request.Form["senha"], out usuarioExiste);
            if (principal.Identity != null)
                Authentication.RedirectFromLoginPage((CLIdentity)principal.Identity);
            else
                mensagem = usuarioExiste ? "Senha inválida." : "Usuário não encontrado.";
        }
    }
</script>
<html>
<body>
  <form method="post">
    <p><%= HttpUtility.HtmlEncode(mensagem) %></p>
    Login: <input name="login" /> Senha: <input name="senha" type="password" /> <input type="submit" value="Entrar" />
  </form>
</body>
</html>
