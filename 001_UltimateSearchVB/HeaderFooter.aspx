<%@ Page Language="C#" Inherits="UltimateSearchVB.HeaderFooter" %>
<html>
<head><title>Header and Footer</title></head>
<body>
<form runat="server">
<us:UltimateSearchInput id="UltimateSearchInput1" runat="server" />
<us:UltimateSearchOutput id="UltimateSearchOutput1" runat="server" />
</form>
</body>
</html>
