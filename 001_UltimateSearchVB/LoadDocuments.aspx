<%@ Page Language="C#" Inherits="UltimateSearchVB.LoadDocuments" %>
<html>
<head><title>Load Documents</title></head>
<body>
<form runat="server">
<us:UltimateSearchInput id="UltimateSearchInput1" runat="server" />
<us:UltimateSearchOutput id="UltimateSearchOutput1" runat="server" />
</form>
</body>
</html>
