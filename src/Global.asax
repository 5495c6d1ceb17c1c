<%@ Application Codebehind="Global.asax.cs" Inherits="DRARORIA.MvcApplication" Language="C#" %>
