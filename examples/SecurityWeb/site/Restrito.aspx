<%@ Page Language="C#" %>
<html>
<body>
  <p>Página restrita.</p>
</body>
</html>
