<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_index.aspx.cs" Inherits="Admin_index" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>后台首页</title>
</head>
<body>
    <h1>后台首页</h1>
    <h2>管理</h2>
    <ul>
        <li><a href="Admin_like_manage.aspx">喜欢管理</a></li>
        <li><a href="Admin_reply_manage.aspx">评论管理</a></li>
        <li><a href="Admin_picture_manage.aspx">图片管理</a></li>
        <li><a href="Admin_radio_manage.aspx">视频管理</a></li>
        <li><a href="admin_beizhu.aspx">链接管理</a></li>
        <li><a href="Admin_music_edit.aspx">音乐编辑</a></li>
        <li><a href="Admin_like_view.aspx">喜欢查看</a></li>
    </ul>
    <h2>回收站</h2>
    <ul>
        <li><a href="admin_after_sentlist.aspx">评论回收站</a></li>
        <li><a href="admin_picturelist.aspx">图片回收站</a></li>
        <li><a href="admin_text_recycle.aspx">文字回收站</a></li>
        <li><a href="Admin_music_recycle.aspx">音乐回收站</a></li>
        <li><a href="User_recycle.aspx">用户回收站</a></li>
        <li><a href="suggest_recycle.aspx">意见反馈回收站</a></li>
    </ul>
</body>
</html>
