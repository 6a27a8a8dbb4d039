<%@ WebHandler Language="C#" CodeBehind="Dd_Video_Save.ashx.cs" Class="MimeTix.Web.ashx.Dd_Video_Save" %>
