<%@ Page Language="C#" Inherits="ElriLor.Web.VerifyCode" %>
