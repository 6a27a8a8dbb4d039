<%@ WebHandler Language="C#" CodeBehind="Dd_image_deal.ashx.cs" Class="MimeTix.Web.ashx.Dd_image_deal" %>
