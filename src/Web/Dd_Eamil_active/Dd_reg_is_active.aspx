<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Dd_reg_is_active.aspx.cs" Inherits="MimeTix.Web.Web.Dd_Eamil_active.Dd_reg_is_active" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>激活账号</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
