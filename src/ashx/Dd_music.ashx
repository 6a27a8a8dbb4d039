<%@ WebHandler Language="C#" CodeBehind="Dd_music.ashx.cs" Class="MimeTix.Web.ashx.Dd_music" %>
