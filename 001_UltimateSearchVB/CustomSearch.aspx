<%@ Page Language="C#" Inherits="UltimateSearchVB.CustomSearch" %>
<html>
<head><title>Custom Search</title></head>
<body>
<form runat="server">
<us:UltimateSearchInput id="UltimateSearchInput1" runat="server" />
<asp:Label id="lblMsg" runat="server" />
<us:UltimateSearchOutput id="UltimateSearchOutput1" runat="server" />
</form>
</body>
</html>
