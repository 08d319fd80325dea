<%@ Page Title="ስለ ስርዓቱ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="About.aspx.cs" Inherits="ZENNORIA.About" %>
<asp:Content ID="AboutContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>ስለ ስርዓቱ</h2>
    <p>ZENNORIA: የቤተ ክርስቲያን የአገልጋዮች፣ የንብረት እና የፋይናንስ አስተዳደር ስርዓት።</p>
</asp:Content>
