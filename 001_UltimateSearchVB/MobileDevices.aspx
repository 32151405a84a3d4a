<%@ Page Language="C#" Inherits="UltimateSearchVB.MobileDevices" %>
<html>
<head><title>Mobile Devices</title></head>
<body>
<form runat="server">
<us:UltimateSearchInput id="UltimateSearchInput1" runat="server" />
<us:UltimateSearchOutput id="UltimateSearchOutput1" runat="server" />
</form>
</body>
</html>
