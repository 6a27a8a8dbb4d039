<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Dd_text.aspx.cs" Inherits="MimeTix.Web.Web.Dd_text" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title><%= text %></title>
    <% if (Request["state"] == "edit" || Request["state"] == "reship") { %>
    <script type="text/javascript">location.replace('Dd_text.aspx');</script>
    <% } %>
</head>
<body>
    <form id="form1" runat="server">
        <h1><%= text %></h1>
        <p>当前用户：<%= user_Mes %></p>
        <p>原作者：<%= username %> <%= userid %> 原创编号：<%= text_originID %></p>
        <p>标题：<input type="text" name="title" value="<%= Server.HtmlEncode(text_title ?? "") %>" /></p>
        <p>内容：<textarea name="content" rows="8" cols="60"><%= Server.HtmlEncode(text_content ?? "") %></textarea></p>
        <p>标签：<input type="text" name="lable" value="<%= Server.HtmlEncode(text_tag ?? "") %>" /></p>
    </form>
</body>
</html>
