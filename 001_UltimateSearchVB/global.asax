<%@ Application Inherits="UltimateSearchVB.Global" %>
