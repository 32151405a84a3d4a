<%@ Page Language="C#" Inherits="UltimateSearchVB.AdvancedOperators" %>
<html>
<head><title>Advanced Operators</title></head>
<body>
<form runat="server">
<us:UltimateSearchInput id="UltimateSearchInput1" runat="server" />
<us:UltimateSearchOutput id="UltimateSearchOutput1" runat="server" />
</form>
</body>
</html>
