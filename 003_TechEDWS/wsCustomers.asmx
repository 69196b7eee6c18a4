<%@ WebService Language="C#" Class="TechEDWS.wsCustomers" %>
