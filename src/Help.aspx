<%@ Page Title="እገዛ" Language="C#" AutoEventWireup="true" CodeBehind="Help.aspx.cs" Inherits="ZENNORIA.Help" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>እገዛ</title></head>
<body>
    <h2>እገዛ</h2>
    <p>በተሰጠዎት የተጠቃሚ መለያ እና የይለፍ ቃል ይግቡ፤ ከዝርዝሩ የሚፈልጉትን ገጽ ይምረጡ።</p>
    <a href="Default.aspx">ዋና ገጽ</a>
</body>
</html>
