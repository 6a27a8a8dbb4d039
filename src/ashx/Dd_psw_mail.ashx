<%@ WebHandler Language="C#" CodeBehind="Dd_psw_mail.cs" Class="MimeTix.Web.ashx.Dd_psw_mail" %>
