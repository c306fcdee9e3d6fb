<%@ Application Inherits="PL_WEB_API.WebApiApplication" Language="C#" %>
