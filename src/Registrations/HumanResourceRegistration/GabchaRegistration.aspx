<%@ Page Title="የጋብቻ ምዝገባ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="GabchaRegistration.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.GabchaRegistration" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="GabchaContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="Panel1" runat="server" />
    <asp:Panel ID="PanelTad" runat="server">
        <telerik:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1" SelectedIndex="0">
            <Tabs>
                <telerik:RadTab Text="የሙሽሮች መረጃ" Value="0" Selected="true" />
                <telerik:RadTab Text="ምስክሮች" Value="1" />
                <telerik:RadTab Text="ፎቶ እና ማብራሪያ" Value="2" />
            </Tabs>
        </telerik:RadTabStrip>
        <telerik:RadMultiPage ID="RadMultiPage1" runat="server" SelectedIndex="0">
            <telerik:RadPageView ID="RadPageView1" runat="server">
                <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                    <ContentTemplate>
                        <asp:Panel ID="PanelBasicInfo" runat="server">
                            <table>
                                <tr><td><asp:Label ID="lblMenfesawiMaereg" runat="server" Text="የሙሽራው መንፈሳዊ ማዕረግ" /></td>
                                    <td><telerik:RadComboBox ID="cbxMusherawMenfesawiMaereg" runat="server" />
                                        <asp:Button ID="btnOtherAgelglotZeref" runat="server" Text="ሌላ" OnClick="btnMushirawMenfesawiMaereg_Click" /></td>
                                    <td><asp:Label ID="Label94" runat="server" Text="የሙሽሪት ዓለማዊ ማዕረግ" /></td>
                                    <td><telerik:RadComboBox ID="cbxMushiritAlemawiMaereg" runat="server" />
                                        <asp:Button ID="btnOtherAgelglotZeref1" runat="server" Text="ሌላ" OnClick="btnMushiritMenfesawiMaereg_Click" /></td></tr>
                                <tr><td><asp:Label ID="Label84" runat="server" Text="የሙሽራው ዓለማዊ ማዕረግ" /></td>
                                    <td><telerik:RadComboBox ID="cbxMusherawAlemawiMaereg" runat="server" />
                                        <asp:Button ID="btnOtherAgelglotZeref0" runat="server" Text="ሌላ" OnClick="btnMushirawAlemawiMaereg_Click" /></td>
                                    <td><asp:Label ID="Label95" runat="server" Text="የሙሽሪት ሙሉ ስም" /></td>
                                    <td><asp:TextBox ID="txtMushiritFullName" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label2" runat="server" Text="የሙሽራው ሙሉ ስም" /></td>
                                    <td><asp:TextBox ID="txtMusherawFullName" runat="server" /></td>
                                    <td><asp:Label ID="Label96" runat="server" Text="የሙሽሪት ስልክ" /></td>
                                    <td><asp:TextBox ID="txtMushiritPhone" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label90" runat="server" Text="የሙሽራው ስልክ" /></td>
                                    <td><asp:TextBox ID="txtMusherawPhone" runat="server" /></td>
                                    <td><asp:Label ID="Label97" runat="server" Text="ዜግነት (ሙሽሪት / ሙሽራው)" /></td>
                                    <td><telerik:RadComboBox ID="cbxMushiritNationality" runat="server">
                                            <Items>
                                                <telerik:RadComboBoxItem Text="ኢትዮጵያዊት" Value="1" />
                                                <telerik:RadComboBoxItem Text="አሜሪካዊት" Value="2" />
                                                <telerik:RadComboBoxItem Text="እንግሊዛዊት" Value="3" />
                                            </Items>
                                        </telerik:RadComboBox>
                                        <telerik:RadComboBox ID="cbxMushirawNatonality" runat="server">
                                            <Items>
                                                <telerik:RadComboBoxItem Text="ኢትዮጵያዊ" Value="1" />
                                                <telerik:RadComboBoxItem Text="አሜሪካዊ" Value="2" />
                                                <telerik:RadComboBoxItem Text="እንግሊዛዊ" Value="3" />
                                            </Items>
                                        </telerik:RadComboBox></td></tr>
                                <tr><td><asp:Label ID="Label10" runat="server" Text="የጋብቻ ቀን" /></td>
                                    <td><asp:TextBox ID="txtGabchaDate" runat="server" placeholder="ሚያዝያ 12, 2016" />
                                        <asp:Image ID="image2" runat="server" AlternateText="ቀን" /></td>
                                    <td><asp:Label ID="Label14" runat="server" Text="የተጋቡበት ቤተ ክርስቲያን" /></td>
                                    <td><asp:TextBox ID="txtGabchaChurch" runat="server" OnTextChanged="txtGabchaChurch_TextChanged" /></td></tr>
                                <tr><td><asp:Label ID="Label98" runat="server" Text="ያጋቡት ካህን" /></td>
                                    <td><asp:TextBox ID="txtGabchawunYakenawenutKahin" runat="server" /></td>
                                    <td><asp:Label ID="Label99" runat="server" Text="መዝጋቢ" /></td>
                                    <td><asp:TextBox ID="txtHRName" runat="server" ReadOnly="true" /></td></tr>
                            </table>
                            <asp:Button ID="btnClearAgelgayBasicData" runat="server" Text="አጽዳ" OnClick="btnClearAgelgayYetemarutTemhirt_Click" />
                            <asp:Button ID="btnSaveAndGoForBasicNext" runat="server" Text="መዝግብ" OnClick="btnSaveAndGoForBasicNext_Click" />
                            <asp:Button ID="btnFinishWithBasic" runat="server" Text="መዝግብና ጨርስ" OnClick="btnFinishWithBasic_Click" />
                            <asp:Button ID="btnUpdateBasicData" runat="server" Text="አሻሽል" OnClick="btnUpdateBasicData_Click" />
                            <asp:Button ID="btnSearchInformation" runat="server" Text="ፈልግ" OnClick="btnSearchInformation_Click" />
                        </asp:Panel>
                        <asp:Label ID="lblMushirawName" runat="server" Text="የሙሽራው ስም" />
                        <asp:TextBox ID="txtMushirawName" runat="server" />
                        <asp:Label ID="lblMushirtName" runat="server" Text="የሙሽሪት ስም" />
                        <asp:TextBox ID="txtMushiratName" runat="server" />
                        <asp:Button ID="btnSearch" runat="server" Text="ፈልግ" OnClick="btnSearch_Click" />
                        <br />
                        <asp:ListBox ID="lbxMushirochBasicInformaton" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxMushirochBasicInformaton_SelectedIndexChanged" />
                        <asp:Button ID="btnGenerateCertificate" runat="server" Text="የጋብቻ ምስክር ወረቀት" OnClick="btnGenerateCertificate_Click" />
                        <telerik:RadToolTip ID="ttForReport" runat="server" Title="የጋብቻ ምስክር ወረቀት">
                            <telerik:ReportViewer ID="rvGabchaCertificate" runat="server" />
                        </telerik:RadToolTip>
                        <telerik:RadNotification ID="RadNotification2" runat="server" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </telerik:RadPageView>
            <telerik:RadPageView ID="RadPageView2" runat="server">
                <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                    <ContentTemplate>
                        <asp:Panel ID="PanelAdress" runat="server">
                            <table>
                                <tr><td><asp:Label ID="Label92" runat="server" Text="ሙሽሮች" /></td>
                                    <td colspan="3"><telerik:RadComboBox ID="cbxMushrochFullNameForMiskiroch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxMushrochFullNameForMiskiroch_SelectedIndexChanged" /></td></tr>
                                <tr><td><asp:Label ID="Label8" runat="server" Text="የሙሽራው 1ኛ ምስክር" /></td>
                                    <td><asp:TextBox ID="txtMusherawMesiker1FullName" runat="server" /></td>
                                    <td><asp:Label ID="Label80" runat="server" Text="የሙሽሪት 1ኛ ምስክር" /></td>
                                    <td><asp:TextBox ID="txtMushiritMesiker1FullName" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label9" runat="server" Text="ስልክ" /></td>
                                    <td><asp:TextBox ID="txtMusherawMesiker1Phone" runat="server" /></td>
                                    <td><asp:Label ID="lblBirthWoreda1" runat="server" Text="ስልክ" /></td>
                                    <td><asp:TextBox ID="txtMushiritMesiker1Phone" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="lblBirthZone" runat="server" Text="የሙሽራው 2ኛ ምስክር" /></td>
                                    <td><asp:TextBox ID="txtMusherawMesiker2FullName" runat="server" /></td>
                                    <td><asp:Label ID="lblLivingZone" runat="server" Text="የሙሽሪት 2ኛ ምስክር" /></td>
                                    <td><asp:TextBox ID="txtMushiritMesiker2FullName" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="lblBirthWoreda" runat="server" Text="ስልክ" /></td>
                                    <td><asp:TextBox ID="txtMusherawMesiker2Phone" runat="server" /></td>
                                    <td><asp:Label ID="lblBirthWoreda2" runat="server" Text="ስልክ" /></td>
                                    <td><asp:TextBox ID="txtMushiritMesiker2Phone" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label12" runat="server" Text="የሙሽራው 3ኛ ምስክር" /></td>
                                    <td><asp:TextBox ID="txtMusherawMesiker3FullName" runat="server" /></td>
                                    <td><asp:Label ID="Label72" runat="server" Text="የሙሽሪት 3ኛ ምስክር" /></td>
                                    <td><asp:TextBox ID="txtMushiritMesiker3FullName" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="lblBirthWoreda0" runat="server" Text="ስልክ" /></td>
                                    <td><asp:TextBox ID="txtMusherawMesiker3Phone" runat="server" /></td>
                                    <td><asp:Label ID="lblBirthWoreda3" runat="server" Text="ስልክ" /></td>
                                    <td><asp:TextBox ID="txtMushiritMesiker3Phone" runat="server" /></td></tr>
                            </table>
                            <asp:Button ID="btnUpdateMiskirochData" runat="server" Text="አሻሽል" OnClick="btnUpdateMiskirochData_Click" />
                            <asp:Button ID="btnBackFromMiskiroch" runat="server" Text="ተመለስ" OnClick="btnBackFromMiskiroch_Click" />
                            <asp:Button ID="btnClearMiskiroch" runat="server" Text="አጽዳ" OnClick="btnClearMiskiroch_Click" />
                            <asp:Button ID="btnSaveAndGoNextForMiskiroch" runat="server" Text="መዝግብ" OnClick="btnSaveAndGoNextForMiskiroch_Click" />
                            <asp:Button ID="btnFinishWithMiskiroch" runat="server" Text="መዝግብና ጨርስ" OnClick="btnFinishWithMiskiroch_Click" />
                        </asp:Panel>
                        <asp:ListBox ID="lbxMiskirochInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxMiskirochInformation_SelectedIndexChanged" />
                        <telerik:RadNotification ID="RadNotification3" runat="server" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </telerik:RadPageView>
            <telerik:RadPageView ID="RadPageView3" runat="server">
                <asp:Panel ID="PanelImageAndDoc" runat="server">
                    <table>
                        <tr><td><asp:Label ID="Label83" runat="server" Text="ሙሽሮች" /></td>
                            <td colspan="2"><telerik:RadComboBox ID="cbxMushirochFullNameForPhoto" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxMushirochFullNameForPhoto_SelectedIndexChanged" /></td></tr>
                        <tr><td><asp:Label ID="lblImage" runat="server" Text="የሙሽራው ፎቶ" /></td>
                            <td><asp:FileUpload ID="imgUploadMushiraw" runat="server" />
                                <asp:Button ID="btnPreviewMushiraw" runat="server" Text="አሳይ" OnClick="btnPreviewMushiraw_Click" /></td>
                            <td><telerik:RadGrid ID="gridMushirawPhoto" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblImage0" runat="server" Text="የሙሽሪት ፎቶ" /></td>
                            <td><asp:FileUpload ID="imgUploadMushirit" runat="server" />
                                <asp:Button ID="btnPreviewMushirit" runat="server" Text="አሳይ" OnClick="btnPreviewMushirit_Click" /></td>
                            <td><telerik:RadGrid ID="gridMushiritPhoto" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="Label62" runat="server" Text="ማብራሪያ" /></td>
                            <td colspan="2"><asp:TextBox ID="txtGabchaDescription" runat="server" /></td></tr>
                    </table>
                    <asp:Button ID="btnClearPhoto" runat="server" Text="አጽዳ" OnClick="btnClearPhoto_Click" />
                    <asp:Button ID="btnSaveMushirochPhoto" runat="server" Text="መዝግብ" OnClick="btnSaveMushirochPhoto_Click" />
                    <asp:Button ID="btnBackFromPhoto" runat="server" Text="ተመለስ" OnClick="btnBackFromPhoto_Click" />
                </asp:Panel>
                <asp:ListBox ID="lbxPhotoInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxPhotoInformation_SelectedIndexChanged" />
                <asp:Button ID="btnUpdateMushirochPhotoInformation" runat="server" Text="አሻሽል" OnClick="btnUpdateMushirochPhotoInformation_Click" />
                <telerik:RadNotification ID="RadNotification1" runat="server" />
            </telerik:RadPageView>
        </telerik:RadMultiPage>
    </asp:Panel>
</asp:Content>
