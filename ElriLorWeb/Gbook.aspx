<%@ Page Language="C#" Inherits="ElriLor.Web.Gbook" ValidateRequest="false" %>
