<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Dd_recommend.aspx.cs" Inherits="MimeTix.Web.Web.Dd_recommend" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>推荐</title>
</head>
<body>
    <h1>推荐</h1>
    <p><a href="Dd_index.aspx">返回首页</a></p>
</body>
</html>
