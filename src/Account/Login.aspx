<%@ Page Title="የአባልነት መግቢያ" Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="ZENNORIA.Account.Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>የአባልነት መግቢያ</title></head>
<body>
    <form id="form1" runat="server">
        <h2>የአባልነት መግቢያ</h2>
        <asp:Login ID="LoginUser" runat="server" DestinationPageUrl="~/Account/ChangePassword.aspx" />
        <asp:HyperLink ID="RegisterHyperLink" runat="server" Text="ይመዝገቡ" />
    </form>
</body>
</html>
