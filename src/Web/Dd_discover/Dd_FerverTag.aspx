<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Dd_FerverTag.aspx.cs" Inherits="MimeTix.Web.Web.Dd_discover.Dd_FerverTag" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>热门标签</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Repeater ID="RephotList" runat="server">
            <ItemTemplate>
                <div class="hot-tag">
                    <h3><%# Eval("lable") %></h3>
                    <span class="hot-num"><%# GetHotNum(Convert.ToInt32(Eval("Fever"))) %></span>
                    <span class="hot-height"><%# GetHotHeight(Eval("lable").ToString()) %></span>
                    <img src="<%# GetBlogName(Eval("lable").ToString(), "img") %>" alt="" />
                    <span class="blogger"><%# GetBlogName(Eval("lable").ToString(), "name") %></span>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
