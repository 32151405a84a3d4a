<%@ Page Language="C#" Inherits="UltimateSearchVB.CustomOutput" %>
<html>
<head><title>Custom Output</title></head>
<body>
<form runat="server">
<us:UltimateSearchInput id="UltimateSearchInput1" runat="server" />
<us:UltimateSearchOutput id="UltimateSearchOutput1" runat="server" Visible="false" />
<asp:DataGrid id="dgSearchResults" runat="server" />
</form>
</body>
</html>
