<%@ Page Title="የአባልነት የይለፍ ቃል" Language="C#" AutoEventWireup="true" CodeBehind="ChangePassword.aspx.cs" Inherits="ZENNORIA.Account.ChangePassword" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>የይለፍ ቃል ቀይር</title></head>
<body>
    <form id="form1" runat="server">
        <h2>የይለፍ ቃል ቀይር</h2>
        <asp:ChangePassword ID="ChangeUserPassword" runat="server" SuccessPageUrl="~/Account/ChangePasswordSuccess.aspx" />
    </form>
</body>
</html>
