<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Dd_privacy.aspx.cs" Inherits="MimeTix.Web.Web.Dd_Intro_Master.Dd_privacy" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>隐私政策</title>
</head>
<body>
    <h1>隐私政策</h1>
    <p><a href="../Dd_index.aspx">返回首页</a></p>
</body>
</html>
