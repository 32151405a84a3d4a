<%@ Page Language="C#" Inherits="UltimateSearchVB.SuggestBox" %>
<html>
<head><title>Suggest Box</title></head>
<body>
<form runat="server">
Show page counts:
<asp:DropDownList id="ddlPageCount" runat="server" AutoPostBack="true">
<asp:ListItem>True</asp:ListItem>
<asp:ListItem>False</asp:ListItem>
</asp:DropDownList>
Suggestions at most:
<asp:DropDownList id="ddlMaxCount" runat="server" AutoPostBack="true">
<asp:ListItem>10</asp:ListItem>
<asp:ListItem>5</asp:ListItem>
<asp:ListItem>2</asp:ListItem>
</asp:DropDownList>
<us:UltimateSearchInput id="UltimateSearchInput1" runat="server" />
<us:UltimateSearchOutput id="UltimateSearchOutput1" runat="server" />
</form>
</body>
</html>
