<%@ Page Title="ሙከራ" Language="C#" AutoEventWireup="true" CodeBehind="____.aspx.cs" Inherits="ZENNORIA.LookUp.ጠጥሰተ" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>ሙከራ</title></head>
<body>
    <form id="form1" runat="server">
        <a href="../Default.aspx">ዋና ገጽ</a>
    </form>
</body>
</html>
