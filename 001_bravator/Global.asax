<%@ Application Codebehind="Global.asax.cs" Inherits="bravator.MvcApplication" Language="C#" %>
