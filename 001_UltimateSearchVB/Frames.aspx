<%@ Page Language="C#" Inherits="UltimateSearchVB.Frames" %>
<html>
<head><title>Frames</title></head>
<frameset rows="100,*">
<frame name="search" src="HorizontalFrame.aspx">
<frame name="main" src="MainFrame.aspx">
</frameset>
</html>
