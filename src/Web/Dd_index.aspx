<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Dd_index.aspx.cs" Inherits="MimeTix.Web.Web.Dd_index" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>首页</title>
</head>
<body>
    <h1>首页</h1>
    <p>
        <a href="/Dd_login.aspx">登录</a> |
        <a href="dd_private_index.aspx">我的主页</a> |
        <a href="Dd_text.aspx">发布文字</a> |
        <a href="dd_picture.aspx">上传图片</a> |
        <a href="Dd_video.aspx">分享视频</a> |
        <a href="Dd_discover/Dd_FerverTag.aspx">热门标签</a> |
        <a href="Dd_recommend.aspx">推荐</a> |
        <a href="Dd_Setting.aspx">设置</a>
    </p>
    <p>
        <a href="Dd_Intro_Master/Dd_contact.aspx">联系我们</a> |
        <a href="Dd_Intro_Master/Dd_privacy.aspx">隐私政策</a> |
        <a href="Dd_Intro_Master/Dd_service.aspx">服务条款</a>
    </p>
</body>
</html>
