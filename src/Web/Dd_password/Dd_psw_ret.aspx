<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="dd_psw_ret.aspx.cs" Inherits="MimeTix.Web.Web.Dd_password.Dd_psw_ret" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>重设密码</title>
</head>
<body>
    <% if (is_setuse == "2") { %>
    <p>链接有效，请为用户 <%= use_id %> 重设密码。</p>
    <% } %>
</body>
</html>
