<%@ Page Language="C#" Inherits="UltimateSearchVB.CustomSpell" %>
<html>
<head><title>Custom Spell</title></head>
<body>
<form runat="server">
<us:UltimateSearchInput id="UltimateSearchInput1" runat="server" />
<asp:Label id="lblSuggestions" runat="server" Text="Suggestions:" />
<us:UltimateSearchOutput id="UltimateSearchOutput1" runat="server" />
</form>
</body>
</html>
