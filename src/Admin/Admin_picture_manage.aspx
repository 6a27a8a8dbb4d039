<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_picture_manage.aspx.cs" Inherits="MimeTix.Web.Admin.Admin_picture_manage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>图片管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><a href="Admin_index.aspx">后台首页</a></p>
        <p>
            <asp:DropDownList ID="DropSelect" runat="server" OnSelectedIndexChanged="DropSelect_SelectedIndexChanged">
                <asp:ListItem Value="user_id">博主</asp:ListItem>
                <asp:ListItem Value="picture_discription">描述</asp:ListItem>
                <asp:ListItem Value="picture_tag">标签</asp:ListItem>
            </asp:DropDownList>
            <span id="divtext" runat="server"><input type="text" id="txtSearch" runat="server" /></span>
            <span id="divstart" runat="server">日期 <input type="text" id="selectstart" runat="server" /> 至 <input type="text" id="selectend" runat="server" /></span>
            <asp:Button ID="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" />
        </p>
        <table>
            <tr><th></th><th>博主</th><th>描述</th><th>标签</th><th>时间</th><th>审核</th><th></th></tr>
            <asp:Repeater ID="rplist" runat="server">
                <ItemTemplate>
                    <tr><td><input type="checkbox" name="primarykey" value="<%# Eval("picture_id") %>" /></td><td><%# GetNameByID(Eval("user_id").ToString()) %></td><td><%# Substring(Eval("picture_discription").ToString()) %></td><td><%# Eval("picture_tag") %></td><td><%# Eval("picture_datetime") %></td><td><%# Eval("picture_verify") %></td><td><a href="Admin_picture_edit.aspx?action=edit&picture_id=<%# Eval("picture_id") %>&user_name=<%# Server.UrlEncode(GetNameByID(Eval("user_id").ToString())) %>">编辑</a></td></tr>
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
