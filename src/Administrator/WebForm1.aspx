<%@ Page Title="ክፍለ ጊዜ" Language="C#" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="ZENNORIA.Administrator.WebForm1" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>ክፍለ ጊዜ</title></head>
<body>
    <form id="form1" runat="server">
        <a href="Login.aspx">ግባ</a>
    </form>
</body>
</html>
