<%@ Page Title="የአገልጋይ ምዝገባ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AgelgayInformationRegistration.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.AgelgayInformationRegistration" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="AgelgayRegistrationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="Panel1" runat="server">
        <asp:Label ID="Label1" runat="server" Text="የምዝገባ ዓይነት" />
        <telerik:RadComboBox ID="cbxRegistrationType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxRegistrationType_SelectedIndexChanged">
            <Items>
                <telerik:RadComboBoxItem Text="የአገልጋይ ምዝገባ" Value="1" />
                <telerik:RadComboBoxItem Text="የዓመት ፈቃድ" Value="2" />
                <telerik:RadComboBoxItem Text="እድገት/ዝውውር" Value="3" />
                <telerik:RadComboBoxItem Text="ስንብት/እገዳ/ሞት/ጡረታ" Value="4" />
                <telerik:RadComboBoxItem Text="ውክልና" Value="5" />
            </Items>
        </telerik:RadComboBox>
        <asp:Label ID="Label86" runat="server" Text="ተጨማሪ መረጃ፦" />
        <asp:HyperLink ID="HyperLink1" runat="server" Text="የቤተሰብ መረጃ" NavigateUrl="~/Registrations/HumanResourceRegistration/AgelgayFamilyInformation.aspx" />
        <asp:HyperLink ID="HyperLink2" runat="server" Text="ዋስ/ተያዥ" NavigateUrl="~/Registrations/HumanResourceRegistration/AgelgayReferenceInformation.aspx" />
        <asp:HyperLink ID="HyperLink3" runat="server" Text="የአገልጋይ መረጃ" NavigateUrl="~/Registrations/HumanResourceRegistration/AgelgayInformation.aspx" />
    </asp:Panel>
    <asp:Panel ID="PanelTad" runat="server">
        <telerik:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1" SelectedIndex="0">
            <Tabs>
                <telerik:RadTab Text="መሰረታዊ መረጃ" Value="0" Selected="true" />
                <telerik:RadTab Text="አድራሻ" Value="1" />
                <telerik:RadTab Text="ፎቶ እና ማብራሪያ" Value="2" />
            </Tabs>
        </telerik:RadTabStrip>
        <telerik:RadMultiPage ID="RadMultiPage1" runat="server" SelectedIndex="0">
            <telerik:RadPageView ID="RadPageView1" runat="server">
                <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                    <ContentTemplate>
                        <asp:Panel ID="PanelBasicInfo" runat="server">
                            <table>
                                <tr><td><asp:Label ID="lblMenfesawiMaereg" runat="server" Text="መንፈሳዊ ማዕረግ" /></td>
                                    <td><telerik:RadComboBox ID="cbxMenfesawiMaereg" runat="server" />
                                        <asp:Button ID="btnOtherAgelglotZeref" runat="server" Text="ሌላ" OnClick="btnOtherSpritualMaereg_Click" /></td>
                                    <td><asp:Label ID="Label78" runat="server" Text="የክርስትና ስም" /></td>
                                    <td><asp:TextBox ID="txtAgelgayKirstnaSim" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label76" runat="server" Text="ዓለማዊ ማዕረግ" /></td>
                                    <td><telerik:RadComboBox ID="cbxAlemawiMaereg" runat="server" />
                                        <asp:Button ID="btnOtherAgelglotZeref0" runat="server" Text="ሌላ" OnClick="OtherWorldsMaereg_Click" /></td>
                                    <td><asp:Label ID="Label6" runat="server" Text="የትውልድ ዘመን" /></td>
                                    <td><asp:TextBox ID="txtAgelgayBirthDate" runat="server" placeholder="ሚያዝያ 12, 1975" AutoPostBack="true" OnTextChanged="dpAgelgayBirthDate_TextChanged" />
                                        <asp:Image ID="image2" runat="server" AlternateText="ቀን" /></td></tr>
                                <tr><td><asp:Label ID="Label2" runat="server" Text="ስም" /></td>
                                    <td><asp:TextBox ID="txtAgelgayFirstName" runat="server" /></td>
                                    <td><asp:Label ID="Label7" runat="server" Text="የትምህርት ደረጃ" /></td>
                                    <td><telerik:RadComboBox ID="cbxAgelgayAskualaTemhrtDereja" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label77" runat="server" Text="የአባት ስም" /></td>
                                    <td><asp:TextBox ID="txtAgelgayMiddleName" runat="server" /></td>
                                    <td><asp:Label ID="Label79" runat="server" Text="የቅጥር ቀን" /></td>
                                    <td><asp:TextBox ID="txtEmployementDate" runat="server" placeholder="ሚያዝያ 12, 1975" OnTextChanged="dpEmployementDate_TextChanged" />
                                        <asp:Image ID="image8" runat="server" AlternateText="ቀን" /></td></tr>
                                <tr><td><asp:Label ID="Label4" runat="server" Text="የአያት ስም" /></td>
                                    <td><asp:TextBox ID="txtAgelgayLastName" runat="server" /></td>
                                    <td><asp:Label ID="Label64" runat="server" Text="የሥራ ዘርፍ" /></td>
                                    <td><telerik:RadComboBox ID="cbxAgelglotZerfe" runat="server" />
                                        <asp:Button ID="btnOtherAgelglotZeref1" runat="server" Text="ሌላ" OnClick="btnOtherDeparment_Click" /></td></tr>
                                <tr><td><asp:Label ID="Label5" runat="server" Text="ጾታ" /></td>
                                    <td><asp:RadioButtonList ID="rbxAgelgayGender" runat="server" RepeatDirection="Horizontal">
                                            <asp:ListItem Text="ወንድ" Value="0" />
                                            <asp:ListItem Text="ሴት" Value="1" />
                                        </asp:RadioButtonList></td>
                                    <td><asp:Label ID="Label73" runat="server" Text="ደመወዝ" /></td>
                                    <td><asp:TextBox ID="txtAgelgaySalary" runat="server" /></td></tr>
                                <tr><td>የተማሩት የአብነት ትምህርት</td>
                                    <td colspan="3"><asp:CheckBoxList ID="cbListYetemarutAbnetTimhrtoch" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="CheckBoxList1_SelectedIndexChanged" /></td></tr>
                                <tr><td><asp:Label ID="Label87" runat="server" Text="መዝጋቢ" /></td>
                                    <td><asp:TextBox ID="txtHRName" runat="server" ReadOnly="true" /></td></tr>
                            </table>
                            <asp:Button ID="btnClearAgelgayBasicData" runat="server" Text="አጽዳ" OnClick="btnClearAgelgayYetemarutTemhirt_Click" />
                            <asp:Button ID="btnSaveAndGoForBasicNext" runat="server" Text="መዝግብ" OnClick="btnNext_Click" />
                            <asp:Button ID="btnFinishWithBasic" runat="server" Text="መዝግብና ጨርስ" OnClick="btnFinishWithBasic_Click" />
                            <asp:Button ID="btnUpdateBasicData" runat="server" Text="አሻሽል" OnClick="btnUpdateBasicData_Click" />
                            <asp:Button ID="btnSearchInformation" runat="server" Text="ፈልግ" OnClick="btnSearchInformation_Click" />
                        </asp:Panel>
                        <asp:Label ID="lblNameForSearching" runat="server" Text="ስም" />
                        <asp:TextBox ID="txtNameForSearching" runat="server" />
                        <asp:Label ID="lblDepartmentForSearching" runat="server" Text="የሥራ ዘርፍ" />
                        <telerik:RadComboBox ID="cbxDepartmentForSearching" runat="server" />
                        <asp:Button ID="btnSearch" runat="server" Text="ፈልግ" OnClick="btnSearch_Click" />
                        <br />
                        <asp:ListBox ID="lbxBasicInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxBasicInformation_SelectedIndexChanged" />
                        <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="የቅጥር ደብዳቤ" OnClick="btnGenerateConfirmationLetter_Click" />
                        <telerik:RadToolTip ID="ttForReport" runat="server" Title="የቅጥር ደብዳቤ">
                            <telerik:ReportViewer ID="rvGenerateRecurimentLetter" runat="server" />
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
                                <tr><td><asp:Label ID="Label82" runat="server" Text="የአገልጋይ ስም" /></td>
                                    <td colspan="3"><telerik:RadComboBox ID="cbxAgelgayFullNameForAdress" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label8" runat="server" Text="የትውልድ ሀገር" /></td>
                                    <td><telerik:RadComboBox ID="cbxAgelgayBirthCountry" runat="server">
                                            <Items>
                                                <telerik:RadComboBoxItem Text="ኢትዮጵያ" Value="1" />
                                                <telerik:RadComboBoxItem Text="ሌላ ሀገር" Value="2" />
                                            </Items>
                                        </telerik:RadComboBox></td>
                                    <td><asp:Label ID="Label80" runat="server" Text="የመኖሪያ ሀገር" /></td>
                                    <td><telerik:RadComboBox ID="cbxAgelgayLivingCountry" runat="server">
                                            <Items>
                                                <telerik:RadComboBoxItem Text="ኢትዮጵያ" Value="1" />
                                                <telerik:RadComboBoxItem Text="ሌላ ሀገር" Value="2" />
                                            </Items>
                                        </telerik:RadComboBox></td></tr>
                                <tr><td><asp:Label ID="Label9" runat="server" Text="የትውልድ ክልል" /></td>
                                    <td><telerik:RadComboBox ID="cbxAgelgayBirthRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxBirthRegion_SelectedIndexChanged" />
                                        <asp:Button ID="btnOtherAgelglotZeref2" runat="server" Text="ሌላ" OnClick="btnOtherBirthRegion_Click" /></td>
                                    <td><asp:Label ID="Label81" runat="server" Text="የመኖሪያ ክልል" /></td>
                                    <td><telerik:RadComboBox ID="cbxAgelgayLivingRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxLivingRegion_SelectedIndexChanged" />
                                        <asp:Button ID="btnOtherAgelglotZeref5" runat="server" Text="ሌላ" OnClick="btnOtherlLivingRegion_Click" /></td></tr>
                                <tr><td><asp:Label ID="lblBirthZone" runat="server" Text="ዞን" /></td>
                                    <td><telerik:RadComboBox ID="cbxAgelgayBirthZone" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxBirthZone_SelectedIndexChanged" />
                                        <asp:Button ID="btnOtherAgelglotZeref3" runat="server" Text="ሌላ" OnClick="btnOtherlBirthZone_Click" /></td>
                                    <td><asp:Label ID="lblLivingZone" runat="server" Text="ዞን" /></td>
                                    <td><telerik:RadComboBox ID="cbxAgelgayLivingZone" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxLivingZone_SelectedIndexChanged" />
                                        <asp:Button ID="btnOtherAgelglotZeref6" runat="server" Text="ሌላ" OnClick="btnOtherlLivingZOne_Click" /></td></tr>
                                <tr><td><asp:Label ID="lblBirthWoreda" runat="server" Text="ወረዳ" /></td>
                                    <td><telerik:RadComboBox ID="cbxAgelgayBirthWoreda" runat="server" />
                                        <asp:Button ID="btnOtherAgelglotZeref4" runat="server" Text="ሌላ" OnClick="btnOtherBirthWoreda_Click" /></td>
                                    <td><asp:Label ID="lblLivingWoreda" runat="server" Text="ወረዳ" /></td>
                                    <td><telerik:RadComboBox ID="cbxAgelgayLivingWoreda" runat="server" />
                                        <asp:Button ID="btnOtherAgelglotZeref7" runat="server" Text="ሌላ" OnClick="btnOtherLivingWoreda_Click" /></td></tr>
                                <tr><td><asp:Label ID="Label12" runat="server" Text="ቀበሌ" /></td>
                                    <td><asp:TextBox ID="txtAgelgayBirthKebele" runat="server" /></td>
                                    <td><asp:Label ID="Label72" runat="server" Text="ቀበሌ" /></td>
                                    <td><asp:TextBox ID="txtAgelgayLivingKebele" runat="server" /></td></tr>
                                <tr><td><asp:Button ID="btnClearAgelgayAdressInfo" runat="server" Text="አጽዳ" OnClick="btnClearBirthData_Click" /></td>
                                    <td></td>
                                    <td><asp:Label ID="Label75" runat="server" Text="የቤት ቁጥር" /></td>
                                    <td><asp:TextBox ID="txtAgelgayLivingHouseNumber" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label13" runat="server" Text="የስልክ ዓይነት" /></td>
                                    <td><telerik:RadComboBox ID="cbxAgelgayPhoneType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxAgelgayPhoneType_SelectedIndexChanged">
                                            <Items>
                                                <telerik:RadComboBoxItem Text="ሞባይል" Value="1" />
                                                <telerik:RadComboBoxItem Text="የቤት ስልክ" Value="2" />
                                                <telerik:RadComboBoxItem Text="የቢሮ ስልክ" Value="3" />
                                            </Items>
                                        </telerik:RadComboBox></td>
                                    <td><asp:Label ID="Label21" runat="server" Text="ስልክ ቁጥር" /></td>
                                    <td><asp:TextBox ID="txtAgelgayPhoneNumber" runat="server" />
                                        <asp:Button ID="btnClearAgelgayPhone" runat="server" Text="አጽዳ" OnClick="btnClearPhoneData_Click" />
                                        <asp:Button ID="btnAddAgelgayPhone" runat="server" Text="ጨምር" OnClick="btnAddPhoneAdress_Click" /></td></tr>
                            </table>
                            <telerik:RadGrid ID="grvAgelgayPhoneNumber" runat="server" AutoGenerateColumns="false">
                                <MasterTableView>
                                    <Columns>
                                        <telerik:GridBoundColumn DataField="PhoneType" UniqueName="PhoneType" HeaderText="የስልክ ዓይነት" />
                                        <telerik:GridBoundColumn DataField="Phone" UniqueName="Phone" HeaderText="ስልክ ቁጥር" />
                                        <telerik:GridBoundColumn DataField="PhoneTypeId" UniqueName="PhoneTypeId" HeaderText="" />
                                        <telerik:GridBoundColumn DataField="Id" UniqueName="Id" HeaderText="" />
                                        <telerik:GridTemplateColumn UniqueName="Edit">
                                            <ItemTemplate>
                                                <asp:LinkButton ID="btnEdit" runat="server" Text="አስተካክል" OnClick="btnEdit_onClick" />
                                            </ItemTemplate>
                                        </telerik:GridTemplateColumn>
                                    </Columns>
                                </MasterTableView>
                            </telerik:RadGrid>
                            <asp:Button ID="btnBackFromAdress" runat="server" Text="ተመለስ" OnClick="Button1_Click" />
                            <asp:Button ID="btnClearAdress" runat="server" Text="አጽዳ" OnClick="btnClearAdress_Click" />
                            <asp:Button ID="btnSaveAndGoNextForAddress" runat="server" Text="መዝግብ" OnClick="btnNextForAddress_Click" />
                            <asp:Button ID="btnFinishWithAddress" runat="server" Text="መዝግብና ጨርስ" OnClick="btnFinishWithAddress_Click" />
                            <asp:Button ID="btnUpdateAdressData" runat="server" Text="አሻሽል" OnClick="btnUpdateAdressData_Click" />
                        </asp:Panel>
                        <asp:ListBox ID="lbxAdressInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxAdressInformation_SelectedIndexChanged" />
                        <telerik:RadNotification ID="RadNotification3" runat="server" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </telerik:RadPageView>
            <telerik:RadPageView ID="RadPageView3" runat="server">
                <asp:Panel ID="PanelImageAndDoc" runat="server">
                    <table>
                        <tr><td><asp:Label ID="Label83" runat="server" Text="የአገልጋይ ስም" /></td>
                            <td><telerik:RadComboBox ID="cbxAgelgayFullNameForPhoto" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblImage" runat="server" Text="ፎቶ" /></td>
                            <td><asp:FileUpload ID="imgUpload" runat="server" />
                                <asp:Button ID="btnPreview" runat="server" Text="አሳይ" OnClick="btnPreview_Click" /></td></tr>
                        <tr><td></td>
                            <td><telerik:RadGrid ID="gridEmployeePhoto" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="Label62" runat="server" Text="ማብራሪያ" /></td>
                            <td><asp:TextBox ID="txtAgelgayDescription" runat="server" /></td></tr>
                    </table>
                    <asp:Button ID="btnClearPhoto" runat="server" Text="አጽዳ" OnClick="btnClearPhoto_Click" />
                    <asp:Button ID="btnSaveAgelgayPhoto" runat="server" Text="መዝግብ" OnClick="btnSaveAgelgayInformaton_Click" />
                    <asp:Button ID="btnBackFromPhoto" runat="server" Text="ተመለስ" OnClick="btnBackFromPhoto_Click" />
                    <asp:Button ID="btnUpdateAgelgayPhotoInformation" runat="server" Text="አሻሽል" OnClick="btnUpdateAgelgayInformation_Click" />
                </asp:Panel>
                <asp:ListBox ID="lbxPhotoInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxPhotoInformation_SelectedIndexChanged" />
                <telerik:RadNotification ID="RadNotification1" runat="server" />
            </telerik:RadPageView>
        </telerik:RadMultiPage>
    </asp:Panel>
</asp:Content>
