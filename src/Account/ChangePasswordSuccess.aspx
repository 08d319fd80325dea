<%@ Page Title="የይለፍ ቃል ተቀይሯል" Language="C#" AutoEventWireup="true" CodeBehind="ChangePasswordSuccess.aspx.cs" Inherits="ZENNORIA.Account.ChangePasswordSuccess" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>የይለፍ ቃል ተቀይሯል</title></head>
<body>
    <h2>የይለፍ ቃልዎ ተቀይሯል።</h2>
    <a href="../Default.aspx">ዋና ገጽ</a>
</body>
</html>
