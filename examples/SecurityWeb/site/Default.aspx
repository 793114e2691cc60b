<%@ Page Language="C#" %>
<html>
<body>
  <p>Olá, <%= HttpUtility.HtmlEncode(User.Identity.Name) %>.</p>
  <p><a href="menu.mnu">Menu</a> <a href="Restrito.aspx">Página restrita</a></p>
</body>
</html>
