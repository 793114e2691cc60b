<%@ Page Language="C#" %>
<%@ Import Namespace="WelvoZo.Core.Security.Error" %>
<%@ Import Namespace="WelvoZo.Core.Security.BLL" %>
<script runat="server">
    string Descricao()
    {
        Exception erro = ErrorController.GetErrorByGuid(Request.Url.ToString()) as Exception;
        if (erro == null)
            return "Erro não encontrado.";
        new ExcecaoBLL(erro, Context).Inserir();
        return erro.Message;
    }
</script>
<html>
<body>
  <h1>Erro</h1>
  <p><%= HttpUtility.HtmlEncode(Descricao()) %></p>
</body>
</html>
