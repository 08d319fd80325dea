<%@ Page Title="ሙከራ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="TestingPage.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.TestingPage" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="TestingContent" ContentPlaceHolderID="MainContent" runat="server">
    <telerik:RadMultiPage ID="RadMMultiPage1" runat="server" SelectedIndex="0">
        <telerik:RadPageView ID="RadPageView1" runat="server">
            <asp:Panel ID="Panel2" runat="server" />
        </telerik:RadPageView>
    </telerik:RadMultiPage>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
