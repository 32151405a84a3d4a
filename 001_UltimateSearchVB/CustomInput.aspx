<%@ Page Language="C#" Inherits="UltimateSearchVB.CustomInput" %>
<html>
<head><title>Custom Input</title></head>
<body>
<form runat="server">
<asp:TextBox id="txtSearchTerms" runat="server" />
<asp:DropDownList id="ddlSearchType" runat="server">
<asp:ListItem Value="0">All words</asp:ListItem>
<asp:ListItem Value="1">Any words</asp:ListItem>
<asp:ListItem Value="2">Exact phrase</asp:ListItem>
</asp:DropDownList>
<asp:ImageButton id="ibSearch" runat="server" AlternateText="Search" />
<us:UltimateSearchOutput id="UltimateSearchOutput1" runat="server" />
</form>
</body>
</html>
