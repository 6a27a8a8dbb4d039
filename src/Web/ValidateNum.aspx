<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ValidateNum.aspx.cs" Inherits="IxdeVia.Web.Web.ValidateNum" ContentType="image/gif" %>
