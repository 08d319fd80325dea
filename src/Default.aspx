<%@ Page Title="ዋና ገጽ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="ZENNORIA._Default" %>
<asp:Content ID="DefaultContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>እንኳን ደህና መጡ</h2>
    <asp:Image ID="Image4" runat="server" AlternateText="" />
</asp:Content>
