<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="dd_picture.aspx.cs" Inherits="MimeTix.Web.Web.Dd_picture" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title><%= pic_edit %></title>
    <% if (Request["state"] == "edit" || Request["state"] == "reship") { %>
    <script type="text/javascript">location.replace('dd_picture.aspx');</script>
    <% } %>
</head>
<body>
    <h1><%= pic_edit %></h1>
    <p>当前用户：<%= user_Mes %> <%= user_name == null ? "" : "原作者：" + user_name %></p>
    <form method="post" enctype="multipart/form-data" action="/ashx/Dd_picture.ashx?type=Upimages" target="upload">
        <input type="file" name="Filedata" /> <input type="submit" value="上传" />
    </form>
    <iframe name="upload" style="display:none" onload="list()"></iframe>
    <div id="images"></div>
    <form id="post" onsubmit="return send()">
        <p>描述：<textarea name="content" rows="5" cols="60"><%= Server.HtmlEncode(pic_discript ?? "") %></textarea></p>
        <p>标签：<input type="text" name="lable" value="<%= Server.HtmlEncode(pic_tag ?? "") %>" /></p>
        <p>置顶：<select name="check"><option value="false">否</option><option value="true">是</option></select></p>
        <p><input type="submit" value="发布" /> <span id="result"></span></p>
    </form>
    <script type="text/javascript">
        var address = "";
        function call(query, body, done) {
            var x = new XMLHttpRequest();
            x.open("POST", "/ashx/Dd_picture.ashx?" + query);
            x.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            x.onload = function () { done(x.responseText); };
            x.send(body || "");
        }
        // 列出已上传的图片："目录:名|名|"
        function list() {
            call("type=imge_url", "", function (text) {
                var html = "", i = text.indexOf(":");
                address = i < 0 ? "" : text.substring(0, i) + "|" + text.substring(i + 1);
                var names = i < 0 ? [] : text.substring(i + 1).split("|");
                for (var n = 0; n < names.length; n++) {
                    if (names[n] == "") continue;
                    html += "<p><img src='" + text.substring(0, i) + "/" + names[n] + "' /> <a href='#' onclick=\"return del('" + names[n].split(".")[0] + "')\">删除</a></p>";
                }
                document.getElementById("images").innerHTML = html;
            });
        }
        function del(id) {
            call("type=image_del&image_del_id=" + id, "", list);
            return false;
        }
        function send() {
            var f = document.getElementById("post");
            var body = "content=" + encodeURIComponent(f.content.value) + "&lable=" + encodeURIComponent(f.lable.value) + "&check=" + f.check.value
                + "&address_url=" + encodeURIComponent(address) + "&userID=<%= user_Mes == null ? "" : user_Mes.Split(',')[0] %>";
            <% if (pic_edit == "转载图片") { %>
            call("type=reship_picture", body + "&ArticleID=<%= pic_ID %>&CopyFrom=<%= userid %>&originID=<%= pic_OriginId %>&Order=1", function (t) { document.getElementById("result").innerHTML = t; });
            <% } else { %>
            call("type=sumbitImages", body, function (t) { document.getElementById("result").innerHTML = t; });
            <% } %>
            return false;
        }
        list();
    </script>
</body>
</html>
