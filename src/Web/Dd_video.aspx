<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Dd_video.aspx.cs" Inherits="MimeTix.Web.Web.Dd_video" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title><%= text %></title>
    <% if (Request["state"] == "edit" || Request["state"] == "reship") { %>
    <script type="text/javascript">location.replace('Dd_video.aspx');</script>
    <% } %>
</head>
<body>
    <h1><%= text %></h1>
    <p>当前用户：<%= user_Mes %></p>
    <form id="form1" runat="server" action="/ashx/Dd_Video_Save.ashx">
        <% if (text == "编辑视频") { %>
        <input type="hidden" name="state" value="Video" />
        <% } else if (text == "转载视频") { %>
        <input type="hidden" name="state" value="reship_Video" />
        <input type="hidden" name="ArticleID" value="<%= text_ID %>" />
        <input type="hidden" name="CopyFrom" value="<%= userid %>" />
        <input type="hidden" name="originID" value="<%= video_originID %>" />
        <p>转载自：<%= username %></p>
        <% } else { %>
        <input type="hidden" name="mark" value="video_submit" />
        <% } %>
        <input type="hidden" name="userID" value="<%= user_Mes == null ? "" : user_Mes.Split(',')[0] %>" />
        <p>视频地址：<input type="text" name="radiourl" size="60" value="<%= Server.HtmlEncode(video_address ?? "") %>" /></p>
        <p>封面图片：<input type="text" name="imageurl" size="60" value="<%= Server.HtmlEncode(video_img ?? "") %>" /></p>
        <p>描述：<textarea name="content" rows="5" cols="60"><%= Server.HtmlEncode(video_descript ?? "") %></textarea></p>
        <p>标签：<input type="text" name="lable" value="<%= Server.HtmlEncode(video_tag ?? "") %>" /></p>
        <p>置顶：<select name="check"><option value="false">否</option><option value="true">是</option></select></p>
        <p><input type="submit" value="发布" /></p>
    </form>
</body>
</html>
