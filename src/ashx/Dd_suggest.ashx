<%@ WebHandler Language="C#" CodeBehind="Dd_suggest.ashx.cs" Class="MimeTix.Web.ashx.Dd_suggest" %>
