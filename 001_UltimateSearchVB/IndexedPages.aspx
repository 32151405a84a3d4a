<%@ Page Language="C#" Inherits="UltimateSearchVB.IndexedPages" %>
<html>
<head><title>Indexed Pages</title></head>
<body>
<form runat="server">
<asp:Button id="btnPages" runat="server" Text="Indexed pages" />
<asp:Button id="btnWords" runat="server" Text="Indexed words" />
<asp:DataGrid id="DataGrid1" runat="server" />
<us:UltimateSearchOutput id="UltimateSearchOutput1" runat="server" />
</form>
</body>
</html>
