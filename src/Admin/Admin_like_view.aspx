<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_like_view.aspx.cs" Inherits="MimeTix.Web.Admin.Admin_like_view" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>喜欢查看</title>
</head>
<body>
    <h1>喜欢查看</h1>
    <p><a href="Admin_like_manage.aspx">返回喜欢管理</a></p>
</body>
</html>
