<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_radio_edit.aspx.cs" Inherits="MimeTix.Web.Admin.Admin_radio_edit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>编辑视频</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>编辑视频</h1>
        <p>博主：<asp:TextBox ID="txtName" runat="server" ReadOnly="true" /></p>
        <p>视频地址：<%= video_address %></p>
        <p>播放地址：<%= video_url %></p>
        <p>封面：<img src="<%= video_image %>" alt="" /></p>
        <p>内容：<asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></p>
        <p>标签：<asp:TextBox ID="txtTag" runat="server" /></p>
        <p>状态：<asp:RadioButton ID="rbtdelete1" runat="server" GroupName="delete" Text="删除" />
            <asp:RadioButton ID="rbtdelete2" runat="server" GroupName="delete" Text="正常" /></p>
        <p>审核：<asp:RadioButton ID="rbtVerity1" runat="server" GroupName="verify" Text="已审核" />
            <asp:RadioButton ID="rbtVerity2" runat="server" GroupName="verify" Text="未审核" /></p>
        <p><asp:Button ID="btnSubmit" runat="server" Text="保存" OnClick="btnSubmit_Click" /> <asp:Button ID="btnReset" runat="server" Text="重置" OnClick="btnReset_Click" /></p>
    </form>
</body>
</html>
