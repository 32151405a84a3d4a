<%@ Page Language="C#" Inherits="UltimateSearchVB.MainFrame" %>
<html>
<head><title>Results</title></head>
<body>
<form runat="server">
<us:UltimateSearchOutput id="UltimateSearchOutput1" runat="server" />
</form>
</body>
</html>
