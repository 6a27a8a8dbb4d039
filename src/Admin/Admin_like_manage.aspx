<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_like_manage.aspx.cs" Inherits="MimeTix.Web.Admin.Admin_like_manage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>喜欢管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><a href="Admin_index.aspx">后台首页</a></p>
        <p>
            <asp:DropDownList ID="DropSelect" runat="server" OnSelectedIndexChanged="DropSelect_SelectedIndexChanged">
                <asp:ListItem Value="like_userid">博主</asp:ListItem>
                <asp:ListItem Value="like_type">类型</asp:ListItem>
            </asp:DropDownList>
            <span id="divtext" runat="server"><input type="text" id="txtSearch" runat="server" /></span>
            <span id="divstart" runat="server">日期 <input type="text" id="selectstart" runat="server" /> 至 <input type="text" id="selectend" runat="server" /></span>
            <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" />
        </p>
        <table>
            <tr><th></th><th>博主</th><th>类型</th><th>时间</th><th>审核</th><th></th></tr>
            <asp:Repeater ID="rplist" runat="server">
                <ItemTemplate>
                    <tr><td><input type="checkbox" name="primarykey" value="<%# Eval("like_id") %>" /></td><td><%# GetNameByValue(Eval("like_userid").ToString()) %></td><td><%# GetTypeByValue(Eval("like_type").ToString()) %></td><td><%# Eval("like_datetime") %></td><td><%# Eval("like_verify") %></td><td><a href="Admin_like_view.aspx?like_id=<%# Eval("like_id") %>">查看</a></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <input type="radio" id="activate" name="operate" runat="server" /><label for="activate">审核</label>
        <input type="radio" id="quxiaosh" name="operate" runat="server" /><label for="quxiaosh">取消审核</label>
        <input type="radio" id="delete" name="operate" runat="server" /><label for="delete">删除</label>
        <asp:Button ID="btnEdit" runat="server" Text="确定" OnClick="btnEdit_Click" />
        <webdiyer:AspNetPager ID="pagelist" runat="server" OnPageChanged="pagelist_PageChanged" />
    </form>
</body>
</html>
