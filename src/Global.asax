<%@ Application Codebehind="Global.asax.cs" Inherits="WebApplication2.WebApiApplication" Language="C#" %>
