<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="dd_private_index.aspx.cs" Inherits="MimeTix.Web.Web.Dd_private_index" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>我的主页</title>
</head>
<body>
    <p>当前用户：<%= user_Mes %></p>
    <p>收到的评论：<span id="replyCount"><%= Getcout() %></span></p>
    <p>
        <a href="Dd_text.aspx">发布文字</a> |
        <a href="dd_picture.aspx">上传图片</a> |
        <a href="Dd_video.aspx">分享视频</a> |
        <a href="Dd_discover/Dd_FerverTag.aspx">热门标签</a> |
        <a href="Dd_Setting.aspx">设置</a> |
        <a href="/ashx/Dd_userExit.ashx?type=exit">退出</a>
    </p>
</body>
</html>
