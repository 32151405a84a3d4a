<%@ Page Language="C#" Inherits="UltimateSearchVB.ServerAPI" %>
<html>
<head><title>Server API</title></head>
<body>
<form runat="server">
<asp:TextBox id="txtSearchTerms" runat="server" />
<asp:Button id="btnSearch" runat="server" Text="Search" />
<asp:DataGrid id="dgSearchResults" runat="server" />
<us:UltimateSearchInput id="UltimateSearchInput1" runat="server" />
<us:UltimateSearchOutput id="UltimateSearchOutput1" runat="server" />
</form>
</body>
</html>
