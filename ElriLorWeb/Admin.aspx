<%@ Page Language="C#" Inherits="ElriLor.Web.Admin" ValidateRequest="false" %>
