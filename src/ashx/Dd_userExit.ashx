<%@ WebHandler Language="C#" CodeBehind="Dd_userExit.ashx.cs" Class="MimeTix.Web.ashx.Dd_userExit" %>
