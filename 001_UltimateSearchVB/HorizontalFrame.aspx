<%@ Page Language="C#" Inherits="UltimateSearchVB.HorizontalFrame" %>
<html>
<head><title>Search</title></head>
<body>
<form runat="server" target="main">
<us:UltimateSearchInput id="UltimateSearchInput1" runat="server" SearchOutputPage="MainFrame.aspx" />
</form>
</body>
</html>
