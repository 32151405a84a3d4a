<%@ Page Language="C#" Inherits="UltimateSearchVB.FilterResults" %>
<html>
<head><title>Filter Results</title></head>
<body>
<form runat="server">
<us:UltimateSearchInput id="UltimateSearchInput1" runat="server" />
<asp:CheckBoxList id="cblCategory" runat="server" RepeatDirection="Horizontal">
<asp:ListItem>Soup</asp:ListItem>
<asp:ListItem>Salad</asp:ListItem>
<asp:ListItem>Sauce</asp:ListItem>
<asp:ListItem>Entree</asp:ListItem>
<asp:ListItem>Dessert</asp:ListItem>
</asp:CheckBoxList>
<us:UltimateSearchOutput id="UltimateSearchOutput1" runat="server" />
</form>
</body>
</html>
