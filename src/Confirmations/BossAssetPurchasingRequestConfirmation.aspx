<%@ Page Title="የግዢ ጥያቄ ማረጋገጫ" Language="C#" MasterPageFile="~/ResponsibleConfirmationa.master" AutoEventWireup="true" CodeBehind="BossAssetPurchasingRequestConfirmation.aspx.cs" Inherits="ZENNORIA.Confirmations.BossAssetPurchasingRequestConfirmation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="BossAssetPurchasingRequestConfirmationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server" GroupingText="ያልተረጋገጡ የግዢ ጥያቄዎች">
                <asp:Label ID="lblNotification" runat="server" /><br />
                <asp:ListBox ID="lbxBossUnconfirmedAssetPurchaseRequestList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxBossUnconfirmedAssetPurchaseRequestList_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAssetType" runat="server" Text="የንብረቱ አይነት" /></td>
                        <td><asp:TextBox ID="txtAssetType" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblAssetName" runat="server" Text="የንብረቱ ስም" /></td>
                        <td><asp:TextBox ID="txtAssetName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblQuantity" runat="server" Text="ብዛት" /></td>
                        <td><asp:TextBox ID="txtQuantity" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblReason" runat="server" Text="ምክንያት" /></td>
                        <td><asp:TextBox ID="txtREason" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblREquestedDate" runat="server" Text="የተጠየቀበት ቀን" /></td>
                        <td><asp:TextBox ID="txtRequestedDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStoreKeeperName" runat="server" Text="ንብረት ክፍል" /></td>
                        <td><asp:TextBox ID="txtStoreKeeperName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStoreKeeperComment" runat="server" Text="የንብረት ክፍሉ ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtStoreKeeperComment" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossComment" runat="server" Text="የኃላፊው አስተያየት" /></td>
                        <td><asp:TextBox ID="txtBossComment" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossName" runat="server" Text="የኃላፊው ስም" /></td>
                        <td><asp:TextBox ID="txtBossName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossConfirmationDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:RadioButtonList ID="rbxConfirmationType" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Text="ተፈቅዷል" Value="1" />
                    <asp:ListItem Text="አልተፈቀደም" Value="0" />
                </asp:RadioButtonList>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnConfirm" runat="server" Text="አረጋግጥ" OnClick="btnConfirm_Click" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
