<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="User_recycle.aspx.cs" Inherits="MimeTix.Web.Admin.User_recycle" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>用户回收站</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><a href="Admin_index.aspx">后台首页</a></p>
        <p>
            <asp:DropDownList ID="DropSelect" runat="server" OnSelectedIndexChanged="DropSelect_SelectedIndexChanged">
                <asp:ListItem Value="user_blogname">博客名</asp:ListItem>
                <asp:ListItem Value="user_email">邮箱</asp:ListItem>
            </asp:DropDownList>
            <span id="divtext" runat="server"><input type="text" id="txtSearch" runat="server" /></span>
            <span id="divstart" runat="server">日期 <input type="text" id="selectstart" runat="server" /> 至 <input type="text" id="selectend" runat="server" /></span>
            <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" />
        </p>
        <table>
            <tr><th></th><th>博客名</th><th>邮箱</th><th>时间</th><th></th></tr>
            <asp:Repeater ID="rplist" runat="server">
                <ItemTemplate>
                    <tr><td><input type="checkbox" name="primarykey" value="<%# Eval("user_id") %>" /></td><td><%# Substring(Eval("user_blogname").ToString()) %></td><td><%# Eval("user_email") %></td><td><%# Eval("user_datetime") %></td><td><a href="User_recycle.aspx?action=renew&user_id=<%# Eval("user_id") %>">还原</a></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <input type="radio" id="renew" name="operate" runat="server" /><label for="renew">还原</label>
        <input type="radio" id="delete" name="operate" runat="server" /><label for="delete">删除</label>
        <asp:Button ID="btnEdit" runat="server" Text="确定" OnClick="btnEdit_Click" />
        <webdiyer:AspNetPager ID="pagelist" runat="server" OnPageChanged="pagelist_PageChanged" />
    </form>
</body>
</html>
