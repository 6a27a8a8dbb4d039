<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>登录</title>
</head>
<body>
    <form method="post" action="/ashx/Dd_userExit.ashx">
        <input type="hidden" name="type" value="login" />
        <p>用户编号：<input type="text" name="user_ID" /></p>
        <p>博客名：<input type="text" name="user_Name" /></p>
        <p>邮箱：<input type="text" name="user_Email" /></p>
        <p>记住我：<select name="user_check"><option value="false">否</option><option value="true">是(7天)</option></select></p>
        <p><input type="submit" value="登录" /></p>
    </form>
    <p><a href="/Web/Dd_password/Dd_forget.aspx">忘记密码</a></p>
</body>
</html>
