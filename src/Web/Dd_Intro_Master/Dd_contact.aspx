<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Dd_contact.aspx.cs" Inherits="MimeTix.Web.Web.Dd_Intro_Master.Dd_contact" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>联系我们</title>
</head>
<body>
    <h1>联系我们</h1>
    <p><a href="../Dd_index.aspx">返回首页</a></p>
</body>
</html>
