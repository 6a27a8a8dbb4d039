<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Dd_forget.aspx.cs" Inherits="MimeTix.Web.Web.Dd_password.Dd_forget" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>找回密码</title>
</head>
<body>
    <form method="post" action="/ashx/Dd_psw_mail.ashx">
        <p>注册邮箱：<input type="text" name="user_email" /></p>
        <p><input type="submit" value="发送重设密码邮件" /></p>
    </form>
</body>
</html>
