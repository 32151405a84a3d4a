<%@ Page Language="C#" Inherits="UltimateSearchVB.Samples" %>
<html>
<head><title>Search Samples</title></head>
<body>
<h1>Search Samples</h1>
<ul>
<li><a href="DefaultSearch.aspx">Default search</a></li>
<li><a href="AdvancedButtons.aspx">Advanced buttons</a></li>
<li><a href="AdvancedOperators.aspx">Advanced operators</a></li>
<li><a href="CustomInput.aspx">Custom input</a></li>
<li><a href="CustomOutput.aspx">Custom output</a></li>
<li><a href="CustomSearch.aspx">Custom search</a></li>
<li><a href="CustomSpell.aspx">Custom spell</a></li>
<li><a href="CustomStyle.aspx">Custom style</a></li>
<li><a href="DefaultSpell.aspx">Default spell</a></li>
<li><a href="Events.aspx">Events</a></li>
<li><a href="FilterResults.aspx">Filter results</a></li>
<li><a href="Frames.aspx">Frames</a></li>
<li><a href="HeaderFooter.aspx">Header and footer</a></li>
<li><a href="IndexedPages.aspx">Indexed pages</a></li>
<li><a href="LoadDocuments.aspx">Load documents</a></li>
<li><a href="MobileDevices.aspx">Mobile devices</a></li>
<li><a href="ResultCounters.aspx">Result counters</a></li>
<li><a href="SearchDocuments.aspx">Search documents</a></li>
<li><a href="SearchTime.aspx">Search time</a></li>
<li><a href="ServerAPI.aspx">Server API</a></li>
<li><a href="suggestBox.aspx">Suggest box</a></li>
<li><a href="watermarkText.aspx">Watermark text</a></li>
</ul>
</body>
</html>
