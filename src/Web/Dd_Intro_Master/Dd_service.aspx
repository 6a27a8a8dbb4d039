<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Dd_service.aspx.cs" Inherits="MimeTix.Web.Web.Dd_Intro_Master.Dd_service" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>服务条款</title>
</head>
<body>
    <h1>服务条款</h1>
    <p><a href="../Dd_index.aspx">返回首页</a></p>
</body>
</html>
