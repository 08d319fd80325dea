<%@ Page Title="የግዢ ጥያቄ ፈጻሚ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="StoreKeeperPurchaseConfirmation.aspx.cs" Inherits="ZENNORIA.Confirmations.StoreKeeperPurchaseRequestConfirmation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="StoreKeeperPurchaseConfirmationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel5" runat="server">
                <asp:Panel ID="Panel1" runat="server">
                    <asp:Button ID="btnConfmedTransactions" runat="server" Text="የተወሰነባቸው" OnClick="btnConfmedTransactions_Click1" />
                    <asp:Button ID="btnWaitingTransactions" runat="server" Text="በመጠባበቅ ላይ" OnClick="btnWaitingTransactions_Click" />
                </asp:Panel>
                <asp:Panel ID="Panel2" runat="server" GroupingText="ኃላፊው የወሰኑባቸው የግዢ ጥያቄዎች">
                    <asp:Label ID="lblUnconfirmedNotification" runat="server" /><br />
                    <asp:ListBox ID="lbxSKeepersUnconfirmedInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxSKeepersUnconfirmedInformation_SelectedIndexChanged" />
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
                        <tr><td><asp:Label ID="lblStoreKeeperComment" runat="server" Text="የንብረት ክፍሉ ማብራሪያ" /></td>
                            <td><asp:TextBox ID="txtStoreKeeperComment" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblBossName" runat="server" Text="የኃላፊው ስም" /></td>
                            <td><asp:TextBox ID="txtBossName" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblBossComment" runat="server" Text="የኃላፊው አስተያየት" /></td>
                            <td><asp:TextBox ID="txtBossComment" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblBossConfirmationDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                            <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblBossDecition" runat="server" Text="የኃላፊው ውሳኔ" /></td>
                            <td><asp:TextBox ID="txtBossDecition" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblSKConfirmationNAme" runat="server" Text="ፈጻሚው" /></td>
                            <td><asp:TextBox ID="txtSKConfirmationNAme" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblStoreKeeperConfirmationDate" runat="server" Text="የተፈጸመበት ቀን" /></td>
                            <td><asp:TextBox ID="txtStoreKeeperConfirmationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                                <asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                    </table>
                    <asp:Button ID="btnUnconfirnedClear" runat="server" Text="አጽዳ" OnClick="btnUnconfirnedClear_Click" />
                    <asp:Button ID="btnUnconfirnedConfirm" runat="server" Text="ፈጽም" OnClick="btnConfirm_Click" />
                    <asp:Button ID="btnCancelRequest" runat="server" Text="ሰርዝ" Visible="false" OnClick="btnCancelRequest_Click" />
                    <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="ደብዳቤ" Visible="false" />
                </asp:Panel>
                <asp:Panel ID="Panel3" runat="server" GroupingText="ኃላፊው ያልወሰኑባቸው የግዢ ጥያቄዎች">
                    <asp:Label ID="lblWaitingList" runat="server" /><br />
                    <asp:ListBox ID="lbxWaitingList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxWaitingList_SelectedIndexChanged" />
                    <table>
                        <tr><td><asp:Label ID="lblAssetTypeW" runat="server" Text="የንብረቱ አይነት" /></td>
                            <td><asp:TextBox ID="txtAssetTypeW" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblAssetNameW" runat="server" Text="የንብረቱ ስም" /></td>
                            <td><asp:TextBox ID="txtAssetNameW" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblQuantityW" runat="server" Text="ብዛት" /></td>
                            <td><asp:TextBox ID="txtQuantityW" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblReasonW" runat="server" Text="ምክንያት" /></td>
                            <td><asp:TextBox ID="txtReasonW" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblRequestedDateW" runat="server" Text="የተጠየቀበት ቀን" /></td>
                            <td><asp:TextBox ID="txtRequestedDateW" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblStoreKeeperCommentW" runat="server" Text="የንብረት ክፍሉ ማብራሪያ" /></td>
                            <td><asp:TextBox ID="txtStoreKeeperCommentW" runat="server" /></td></tr>
                    </table>
                    <asp:Button ID="btnBack" runat="server" Text="ተመለስ" OnClick="btnBack_Click" />
                </asp:Panel>
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
