<%@ Page Title="ረዳት ኮዶች" Language="C#" AutoEventWireup="true" CodeBehind="SupportingCodes.aspx.cs" Inherits="ZENNORIA.SupportingCodes" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>ረዳት ኮዶች</title></head>
<body>
    <form id="form1" runat="server">
        <a href="Default.aspx">ዋና ገጽ</a>
    </form>
</body>
</html>
