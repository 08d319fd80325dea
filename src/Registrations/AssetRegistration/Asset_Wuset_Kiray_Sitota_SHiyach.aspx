<%@ Page Title="ውሰት/ኪራይ/ስጦታ/ሽያጭ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="Asset_Wuset_Kiray_Sitota_SHiyach.aspx.cs" Inherits="ZENNORIA.Registrations.AssetRegistration.Asset_Wuset_Kiray_Sitota_SHiyach" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="TransactionContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <asp:Panel ID="Panel2" runat="server">
                    <asp:Label ID="Label67" runat="server" Text="የዝውውር ዓይነት" />
                    <asp:RadioButtonList ID="rbxTransactionType" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbxTransactionType_SelectedIndexChanged1">
                        <asp:ListItem Text="ውሰት" Value="1" />
                        <asp:ListItem Text="ስጦታ" Value="2" />
                        <asp:ListItem Text="ኪራይ" Value="3" />
                        <asp:ListItem Text="ሽያጭ" Value="4" />
                    </asp:RadioButtonList>
                    <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/Registrations/AssetRegistration/AssetPriceMaintinance.aspx" Text="የንብረት ዋጋ" />
                    <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="~/Registrations/AssetRegistration/AlbasatInformation.aspx" Text="ንብረቶች" />
                </asp:Panel>
                <table>
                    <tr><td><asp:Label ID="Label38" runat="server" Text="የቁስ ዓይነት" /></td>
                        <td><telerik:RadComboBox ID="cbxQusType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxQusType_SelectedIndexChanged1" />
                            <asp:Button ID="btnOtherAgelglotZeref" runat="server" Text="ሌላ" OnClick="btnOtherAgelglotZeref_Click" /></td></tr>
                    <tr><td><asp:Label ID="lblQuseName" runat="server" Text="ንብረት (ስም|ኮድ)" /></td>
                        <td><telerik:RadComboBox ID="cbxQuseNameAndCode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxQuseNameAndCode_SelectedIndexChanged1" />
                            <telerik:RadComboBox ID="cbxHouseNameAndCode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxHouseNameAndCode_SelectedIndexChanged" /></td></tr>
                    <tr><td><asp:Label ID="lblCurrentAmount0" runat="server" Text="ኮድ" /></td>
                        <td><asp:TextBox ID="txtAssetCode" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblRequestedQuantity0" runat="server" Text="ስም" /></td>
                        <td><asp:TextBox ID="txtAssetName" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblCurrentAmount" runat="server" Text="ያለው ብዛት" /></td>
                        <td><asp:TextBox ID="txtCurrentAmount" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblRequestedQuantity" runat="server" Text="የተጠየቀ ብዛት" /></td>
                        <td><asp:TextBox ID="txtRequestedAmount" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblSallingPrice" runat="server" Text="የሽያጭ ዋጋ" /></td>
                        <td><asp:TextBox ID="txtSallingPrice" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblDailyRentPrice" runat="server" Text="የቀን ኪራይ" /></td>
                        <td><asp:TextBox ID="txtDailyRentPrice" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblMonthlyRentPrice" runat="server" Text="የወር ኪራይ" /></td>
                        <td><asp:TextBox ID="txtMonthlyRentPrice" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblStartDate" runat="server" Text="የተዋሰበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartate" runat="server" placeholder="ሚያዝያ 12, 1975" OnTextChanged="txtStartate_TextChanged" /><asp:Image ID="imgStartDate" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="lblReturningDate" runat="server" Text="የሚመለስበት ቀን" /></td>
                        <td><asp:TextBox ID="txtReturningDate" runat="server" placeholder="ሚያዝያ 12, 1975" AutoPostBack="true" OnTextChanged="txtReturningDate_TextChanged" /><asp:Image ID="imgReturningDate" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td colspan="2"><asp:Label ID="lblCustomerInformation" runat="server" Text="የተዋሽ መረጃ መመዝገቢያ" /></td></tr>
                    <tr><td><asp:Label ID="lblCustomerFullName" runat="server" Text="የተዋሽ ሙሉ ስም" /></td>
                        <td><asp:TextBox ID="txtFullName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label4" runat="server" Text="ጾታ" /></td>
                        <td><asp:RadioButtonList ID="rbxGender" runat="server" RepeatDirection="Horizontal">
                                <asp:ListItem Text="ወንድ" Value="1" />
                                <asp:ListItem Text="ሴት" Value="0" />
                            </asp:RadioButtonList></td></tr>
                    <tr><td><asp:Label ID="Label58" runat="server" Text="ሀገር" /></td>
                        <td><telerik:RadComboBox ID="cbxCountry" runat="server">
                                <Items>
                                    <telerik:RadComboBoxItem Text="ኢትዮጵያ" Value="1" />
                                    <telerik:RadComboBoxItem Text="ሌላ ሀገር" Value="2" />
                                </Items>
                            </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="Label62" runat="server" Text="ቀበሌ" /></td>
                        <td><asp:TextBox ID="txtLivingKebele" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label59" runat="server" Text="ክልል" /></td>
                        <td><telerik:RadComboBox ID="cbxRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxRegion_SelectedIndexChanged" /></td></tr>
                    <tr><td><asp:Label ID="Label63" runat="server" Text="የቤት ቁጥር" /></td>
                        <td><asp:TextBox ID="txtLivingouseNumber" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label60" runat="server" Text="ዞን" /></td>
                        <td><telerik:RadComboBox ID="cbxZone" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxZone_SelectedIndexChanged" /></td></tr>
                    <tr><td><asp:Label ID="Label27" runat="server" Text="ስልክ" /></td>
                        <td><asp:TextBox ID="txtPhoneNumber" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label61" runat="server" Text="ወረዳ" /></td>
                        <td><telerik:RadComboBox ID="cbxWoreda" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label77" runat="server" Text="የተጠየቀበት ቀን" /></td>
                        <td><asp:TextBox ID="txtRequestedDate" runat="server" placeholder="ሚያዝያ 12, 1975" AutoPostBack="true" OnTextChanged="txtRequestedDate_TextChanged" /><asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label76" runat="server" Text="መግለጫ" /></td>
                        <td><asp:TextBox ID="txtDescrition" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label78" runat="server" Text="ጥያቄውን የተቀበለው ንብረት ክፍል" /></td>
                        <td><asp:TextBox ID="txtRequestRecieverSKNAme" runat="server" ReadOnly="true" /></td></tr>
                </table>
                <asp:Button ID="btnClrearKirayWuset" runat="server" Text="አጽዳ" OnClick="btnClrearKirayWuset_Click" />
                <asp:Button ID="btnSendKirayWuset" runat="server" Text="መዝግብ" OnClick="btnSendKirayWuset_Click" />
                <asp:Button ID="btnUpdateKirayWuset" runat="server" Text="አሻሽል" OnClick="btnUpdateKirayWuset_Click" />
                <asp:ListBox ID="lbxAssetKirayWusetInformation" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxAssetKirayWusetInformation_SelectedIndexChanged1" />
                <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="የፈቃድ ደብዳቤ" OnClick="btnGenerateConfirmationLetter_Click" />
                <telerik:ReportViewer ID="rvPermissionLetter" runat="server" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
