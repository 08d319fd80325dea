<%@ Page Title="የንብረት ዋጋ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AssetPriceMaintinance.aspx.cs" Inherits="ZENNORIA.Registrations.AssetRegistration.AssetPriceMaintinance" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="PriceContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <asp:Button ID="btnConfmedTransactions" runat="server" Text="የዋጋ ግምት" OnClick="btnConfmedTransactions_Click1" />
                <asp:Button ID="btnWaitingTransactions" runat="server" Text="የዋጋ ማሻሻያ" OnClick="btnWaitingTransactions_Click" />
            </asp:Panel>
            <asp:Panel ID="Panel2" runat="server">
                <table>
                    <tr><td><asp:Label ID="Label38" runat="server" Text="የንብረት ዓይነት" /></td>
                        <td><telerik:RadComboBox ID="cbxAssetType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxAssetType_SelectedIndexChanged" /></td></tr>
                    <tr><td><asp:Label ID="Label41" runat="server" Text="ንብረት (ስም|ኮድ)" /></td>
                        <td><telerik:RadComboBox ID="cbxAssetNameWithCode" runat="server" /><telerik:RadComboBox ID="cbxHouseCode" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label43" runat="server" Text="የሽያጭ ዋጋ" /></td>
                        <td><asp:TextBox ID="txtSellingPrice" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label39" runat="server" Text="የቀን ኪራይ" /></td>
                        <td><asp:TextBox ID="txtDailyRentingPrice" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label48" runat="server" Text="የወር ኪራይ" /></td>
                        <td><asp:TextBox ID="txtMonthlyRentingPrice" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label40" runat="server" Text="የዓመት ኪራይ" /></td>
                        <td><asp:TextBox ID="txtAnnualRentingPrice" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblRegistrationDate" runat="server" Text="የተገመተበት ቀን" /></td>
                        <td><asp:TextBox ID="txtEstimationDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label44" runat="server" Text="መግለጫ" /></td>
                        <td><asp:TextBox ID="txtDescription" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label47" runat="server" Text="ገማች" /></td>
                        <td><asp:TextBox ID="txtEstimatedBossName" runat="server" ReadOnly="true" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click1" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
                <asp:ListBox ID="lbxAssetPriceInformation" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxAssetPriceInformation_SelectedIndexChanged" />
            </asp:Panel>
            <asp:Panel ID="Panel3" runat="server">
                <table>
                    <tr><td><asp:Label ID="Label1" runat="server" Text="የንብረት ዓይነት" /></td>
                        <td><telerik:RadComboBox ID="cbxQuseTypePriceImprovement" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxQuseTypePriceImprovement_SelectedIndexChanged" /></td></tr>
                    <tr><td><asp:Label ID="Label50" runat="server" Text="ንብረት (ስም|ኮድ)" /></td>
                        <td><telerik:RadComboBox ID="cbxImprovementAssetNameWithCode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxImprovementAssetNameWithCode_SelectedIndexChanged" />
                            <telerik:RadComboBox ID="cbxImprovementHouseCode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxImprovementHouseCode_SelectedIndexChanged" /></td></tr>
                </table>
                <asp:Panel ID="Panel4" runat="server">
                    <table>
                    <tr><td><asp:Label ID="lblAsseCode" runat="server" Text="ኮድ" /></td>
                        <td><asp:TextBox ID="txtAssetCode" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblOldSallingPrice" runat="server" Text="የቀድሞ የሽያጭ ዋጋ" /></td>
                        <td><asp:TextBox ID="txtOldSallingPrice" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblNewSallingPrice" runat="server" Text="አዲስ የሽያጭ ዋጋ" /></td>
                        <td><asp:TextBox ID="txtNewSallingPrice" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblOldDailyRentingPrice" runat="server" Text="የቀድሞ የቀን ኪራይ" /></td>
                        <td><asp:TextBox ID="txtOldDailyRentingPrice" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblNewDailyRentingPrice" runat="server" Text="አዲስ የቀን ኪራይ" /></td>
                        <td><asp:TextBox ID="txtNewDailyRentingPrice" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblOldMonthlyRentingPrice" runat="server" Text="የቀድሞ የወር ኪራይ" /></td>
                        <td><asp:TextBox ID="txtOldMonthlyRentingPrice" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblNewMonthlyRentingPrice" runat="server" Text="አዲስ የወር ኪራይ" /></td>
                        <td><asp:TextBox ID="txtNewMonthlyRentingPrice" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblOldAnnualRentingPrice" runat="server" Text="የቀድሞ የዓመት ኪራይ" /></td>
                        <td><asp:TextBox ID="txtOldAnnualRentingPrice" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblNewAnnualRentingPrice" runat="server" Text="አዲስ የዓመት ኪራይ" /></td>
                        <td><asp:TextBox ID="txtNewAnnualRentingPrice" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblOldEstimatedDate" runat="server" Text="የቀድሞ የግምት ቀን" /></td>
                        <td><asp:TextBox ID="txtOldEstimatedDate" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblNewPriceImprovedDate" runat="server" Text="የተሻሻለበት ቀን" /></td>
                        <td><asp:TextBox ID="txtNewPriceImprovedDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image1" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="lblOldDescription" runat="server" Text="የቀድሞ መግለጫ" /></td>
                        <td><asp:TextBox ID="txtOldDescription" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblNewDescription" runat="server" Text="አዲስ መግለጫ" /></td>
                        <td><asp:TextBox ID="txtNewDescription" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblOldBossEstimator" runat="server" Text="የቀድሞ ገማች" /></td>
                        <td><asp:TextBox ID="txtOldBossEstimator" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblNewBossEstimator" runat="server" Text="አዲስ ገማች" /></td>
                        <td><asp:TextBox ID="txtNewBossEstimator" runat="server" ReadOnly="true" /></td></tr>
                    </table>
                    <asp:Button ID="btnClearImprovement" runat="server" Text="አጽዳ" OnClick="btnClearImprovement_Click1" />
                    <asp:Button ID="btnUpdateImprove" runat="server" Text="አሻሽል" OnClick="btnUpdateImprove_Click" />
                </asp:Panel>
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
