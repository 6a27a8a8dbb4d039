<%@ WebHandler Language="C#" CodeBehind="Dd_picture.ashx.cs" Class="MimeTix.Web.ashx.Dd_picture" %>
