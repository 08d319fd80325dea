<%@ Page Title="ገጽ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="ZENNORIA.WebForm1" %>
<asp:Content ID="WebForm1Content" ContentPlaceHolderID="MainContent" runat="server">
</asp:Content>
