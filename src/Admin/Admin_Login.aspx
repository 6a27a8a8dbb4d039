<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_Login.aspx.cs" Inherits="IxdeVia.Web.Admin.Admin_Login" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>后台登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>账号：<asp:TextBox ID="txtUsername" runat="server" /></p>
        <p>密码：<asp:TextBox ID="txtUserpassword" runat="server" TextMode="Password" /></p>
        <p>验证码：<asp:TextBox ID="txtValidateNum" runat="server" />
            <img src="/Web/ValidateNum.aspx" alt="验证码" onclick="this.src='/Web/ValidateNum.aspx?'+Math.random()" /></p>
        <p><asp:Button ID="bt_login" runat="server" Text="登录" OnClick="bt_login_Click" /></p>
    </form>
</body>
</html>
