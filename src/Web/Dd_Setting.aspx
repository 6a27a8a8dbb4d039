<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Dd_Setting.aspx.cs" Inherits="MimeTix.Web.Web.Dd_setrting" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>设置</title>
</head>
<body>
    <p>当前用户：<%= user_Mes %></p>
    <p><a href="dd_private_index.aspx">返回我的主页</a></p>
</body>
</html>
