<%@ Page Language="C#" Inherits="ElriLor.Web.Index" ValidateRequest="false" %>
