<%@ Page Title="የአገልጋይ መረጃ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AgelgayInformation.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.AgelgayInformation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="AgelgayInformationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <Triggers>
            <asp:PostBackTrigger ControlID="btnPreview" />
        </Triggers>
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <telerik:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1" SelectedIndex="0">
                    <Tabs>
                        <telerik:RadTab Text="አገልጋይ" Value="0" Selected="true" />
                        <telerik:RadTab Text="ቤተሰብ" Value="1" />
                        <telerik:RadTab Text="ዋስ/ተያዥ" Value="2" />
                    </Tabs>
                </telerik:RadTabStrip>
                <telerik:RadMultiPage ID="RadMultiPage1" runat="server" SelectedIndex="0">
                    <telerik:RadPageView ID="RadPageView1" runat="server">
                        <asp:Panel ID="Panel2" runat="server">
                            <asp:Panel ID="Panel3" runat="server">
                                <table>
                                    <tr><td><asp:Label ID="Label7" runat="server" Text="መንፈሳዊ ማዕረግ" /></td>
                                        <td><telerik:RadComboBox ID="cbxMenfesawiMaereg" runat="server" /></td>
                                        <td><asp:Label ID="Label61" runat="server" Text="ዓለማዊ ማዕረግ" /></td>
                                        <td><telerik:RadComboBox ID="cbxAlemawiMaereg" runat="server" /></td></tr>
                                    <tr><td><asp:Label ID="Label1" runat="server" Text="ስም" /></td>
                                        <td><asp:TextBox ID="txtAgelgayFirstName" runat="server" /></td>
                                        <td><asp:Label ID="Label2" runat="server" Text="የአባት ስም" /></td>
                                        <td><asp:TextBox ID="txtAgelgayMiddleName" runat="server" /></td></tr>
                                    <tr><td><asp:Label ID="Label3" runat="server" Text="የአያት ስም" /></td>
                                        <td><asp:TextBox ID="txtAgelgayLastName" runat="server" /></td>
                                        <td><asp:Label ID="Label15" runat="server" Text="የክርስትና ስም" /></td>
                                        <td><asp:TextBox ID="txtAgelgayKirstnaSim" runat="server" /></td></tr>
                                    <tr><td><asp:Label ID="Label4" runat="server" Text="ጾታ" /></td>
                                        <td><asp:RadioButtonList ID="rbxAgelgayGender" runat="server" RepeatDirection="Horizontal">
                                                <asp:ListItem Text="ወንድ" Value="0" />
                                                <asp:ListItem Text="ሴት" Value="1" />
                                            </asp:RadioButtonList></td>
                                        <td><asp:Label ID="Label5" runat="server" Text="የትውልድ ዘመን" /></td>
                                        <td><asp:TextBox ID="dpAgelgayBirthDate" runat="server" placeholder="ሚያዝያ 12, 1975" AutoPostBack="true" OnTextChanged="dpAgelgayBirthDate_TextChanged" />
                                            <asp:Image ID="image2" runat="server" AlternateText="ቀን" /></td></tr>
                                    <tr><td><asp:Label ID="Label6" runat="server" Text="የትምህርት ደረጃ" /></td>
                                        <td><telerik:RadComboBox ID="cbxAgelgayAskualaTemhrtDereja" runat="server" /></td>
                                        <td><asp:Label ID="Label63" runat="server" Text="የቅጥር ቀን" /></td>
                                        <td><asp:TextBox ID="dpEmployementDate" runat="server" placeholder="ሚያዝያ 12, 1975" OnTextChanged="dpEmployementDate_TextChanged" />
                                            <asp:Image ID="image7" runat="server" AlternateText="ቀን" /></td></tr>
                                    <tr><td><asp:Label ID="Label64" runat="server" Text="የሥራ ዘርፍ" /></td>
                                        <td><telerik:RadComboBox ID="cbxAgelglotZerfe" runat="server" /></td>
                                        <td><asp:Label ID="Label73" runat="server" Text="ደመወዝ" /></td>
                                        <td><asp:TextBox ID="txtAgelgaySalary" runat="server" /></td></tr>
                                </table>
                                <asp:Button ID="btnClearAgelgayBasicData" runat="server" Text="አጽዳ" OnClick="btnClearbasicData_Click" />
                            </asp:Panel>
                            <asp:Panel ID="Panel16" runat="server">
                                <table>
                                    <tr><td><asp:Label ID="Label8" runat="server" Text="የትውልድ ሀገር" /></td>
                                        <td><telerik:RadComboBox ID="cbxAgelgayBirthCountry" runat="server">
                                                <Items>
                                                    <telerik:RadComboBoxItem Text="ኢትዮጵያ" Value="1" />
                                                    <telerik:RadComboBoxItem Text="ሌላ ሀገር" Value="2" />
                                                </Items>
                                            </telerik:RadComboBox></td>
                                        <td><asp:Label ID="Label66" runat="server" Text="የመኖሪያ ሀገር" /></td>
                                        <td><telerik:RadComboBox ID="cbxAgelgayLivingCountry" runat="server">
                                                <Items>
                                                    <telerik:RadComboBoxItem Text="ኢትዮጵያ" Value="1" />
                                                    <telerik:RadComboBoxItem Text="ሌላ ሀገር" Value="2" />
                                                </Items>
                                            </telerik:RadComboBox></td></tr>
                                    <tr><td><asp:Label ID="Label9" runat="server" Text="የትውልድ ክልል" /></td>
                                        <td><telerik:RadComboBox ID="cbxAgelgayBirthRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxBirthRegion_SelectedIndexChanged" /></td>
                                        <td><asp:Label ID="Label71" runat="server" Text="የመኖሪያ ክልል" /></td>
                                        <td><telerik:RadComboBox ID="cbxAgelgayLivingRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxLivingRegion_SelectedIndexChanged" /></td></tr>
                                    <tr><td><asp:Label ID="lblBirthZone" runat="server" Text="ዞን" /></td>
                                        <td><telerik:RadComboBox ID="cbxAgelgayBirthZone" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxBirthZone_SelectedIndexChanged" /></td>
                                        <td><asp:Label ID="lblLivingZone" runat="server" Text="ዞን" /></td>
                                        <td><telerik:RadComboBox ID="cbxAgelgayLivingZone" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxLivingZone_SelectedIndexChanged" /></td></tr>
                                    <tr><td><asp:Label ID="lblBirthWoreda" runat="server" Text="ወረዳ" /></td>
                                        <td><telerik:RadComboBox ID="cbxAgelgayBirthWoreda" runat="server" /></td>
                                        <td><asp:Label ID="lblLivingWoreda" runat="server" Text="ወረዳ" /></td>
                                        <td><telerik:RadComboBox ID="cbxAgelgayLivingWoreda" runat="server" /></td></tr>
                                    <tr><td><asp:Label ID="Label12" runat="server" Text="ቀበሌ" /></td>
                                        <td><asp:TextBox ID="txtAgelgayBirthKebele" runat="server" /></td>
                                        <td><asp:Label ID="Label72" runat="server" Text="ቀበሌ" /></td>
                                        <td><asp:TextBox ID="txtAgelgayLivingKebele" runat="server" /></td></tr>
                                    <tr><td><asp:Button ID="btbClearAgelgayAdressInfo" runat="server" Text="አጽዳ" OnClick="btnClearBirthData_Click" /></td>
                                        <td></td>
                                        <td><asp:Label ID="Label75" runat="server" Text="የቤት ቁጥር" /></td>
                                        <td><asp:TextBox ID="txtAgelgayLivingHouseNumber" runat="server" /></td></tr>
                                    <tr><td><asp:Label ID="Label13" runat="server" Text="የስልክ ዓይነት" /></td>
                                        <td><telerik:RadComboBox ID="cbxAgelgayPhoneType" runat="server">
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
                                የተማሩት የአብነት ትምህርት
                                <asp:CheckBoxList ID="cbListYetemarutAbnetTimhrtoch" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="CheckBoxList1_SelectedIndexChanged" />
                                <asp:Button ID="btnClearAgelgayYetemarutTemhirt" runat="server" Text="አጽዳ" OnClick="btnClearAgelgayYetemarutAbnetTimhrotchEmployementData_Click" />
                                <table>
                                    <tr><td><asp:Label ID="lblImage" runat="server" Text="ፎቶ" /></td>
                                        <td><asp:FileUpload ID="imgUpload" runat="server" />
                                            <asp:Button ID="btnPreview" runat="server" Text="አሳይ" OnClick="btnPreview_Click" /></td></tr>
                                    <tr><td></td>
                                        <td><telerik:RadGrid ID="gridEmployeePhoto" runat="server" /></td></tr>
                                    <tr><td><asp:Label ID="Label62" runat="server" Text="ማብራሪያ" /></td>
                                        <td><asp:TextBox ID="txtAgelgayDescription" runat="server" OnTextChanged="txtAgelgayDescription_TextChanged" /></td></tr>
                                </table>
                            </asp:Panel>
                            <asp:Button ID="btnSaveAgelgayInformaton" runat="server" Text="መዝግብ" OnClick="btnSaveAgelgayInformaton_Click" />
                            <asp:Button ID="btnUpdateAgelgayInformation" runat="server" Text="አሻሽል" OnClick="btnUpdateAgelgayInformation_Click" />
                            <br />
                            <asp:ListBox ID="lbxAgegayInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxAgegayInformation_SelectedIndexChanged" />
                        </asp:Panel>
                    </telerik:RadPageView>
                    <telerik:RadPageView ID="RadPageView2" runat="server">
                        <asp:Panel ID="Panel10" runat="server">
                            <table>
                                <tr><td><asp:Label ID="Label36" runat="server" Text="የአገልጋይ ስም" /></td>
                                    <td><telerik:RadComboBox ID="cbxAgelgayFullName" runat="server" /></td>
                                    <td><asp:Label ID="Label60" runat="server" Text="ዝምድና" /></td>
                                    <td><telerik:RadComboBox ID="cbxFamilyRelationship" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label28" runat="server" Text="ስም" /></td>
                                    <td><asp:TextBox ID="txtFamilyFirstName" runat="server" /></td>
                                    <td><asp:Label ID="Label29" runat="server" Text="የአባት ስም" /></td>
                                    <td><asp:TextBox ID="txtFamilyMiddleName" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label30" runat="server" Text="የአያት ስም" /></td>
                                    <td><asp:TextBox ID="txtFamilyLastName" runat="server" /></td>
                                    <td><asp:Label ID="Label31" runat="server" Text="የክርስትና ስም" /></td>
                                    <td><asp:TextBox ID="txtFamilyKirstinaSim" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label32" runat="server" Text="ጾታ" /></td>
                                    <td><asp:RadioButtonList ID="rbxFamilyGender" runat="server" RepeatDirection="Horizontal">
                                            <asp:ListItem Text="ወንድ" Value="1" />
                                            <asp:ListItem Text="ሴት" Value="0" />
                                        </asp:RadioButtonList></td>
                                    <td><asp:Label ID="Label33" runat="server" Text="የትውልድ ዘመን" /></td>
                                    <td><asp:TextBox ID="dpFamBirthDate" runat="server" placeholder="ሚያዝያ 12, 1975" />
                                        <asp:Image ID="image1" runat="server" AlternateText="ቀን" /></td></tr>
                                <tr><td><asp:Label ID="Label34" runat="server" Text="የትምህርት ደረጃ" /></td>
                                    <td><telerik:RadComboBox ID="cbxFamilyEducationLevel" runat="server" /></td>
                                    <td><asp:Label ID="Label38" runat="server" Text="መተዳደሪያ" /></td>
                                    <td><telerik:RadComboBox ID="cbxFamilyMetedaderya" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label37" runat="server" Text="ማብራሪያ" /></td>
                                    <td colspan="3"><asp:TextBox ID="txtFamilyDescription" runat="server" /></td></tr>
                            </table>
                            <asp:Button ID="btnClearFamily" runat="server" Text="አጽዳ" OnClick="btnClearFamily_Click" />
                            <asp:Button ID="btnSaveFamily" runat="server" Text="መዝግብ" OnClick="btnSaveFamily_Click" />
                            <asp:Button ID="btnUpdateFamily" runat="server" Text="አሻሽል" OnClick="btnUpddateFamily_Click" />
                            <br />
                            <asp:ListBox ID="lbxFamilyInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxFamilyInformation_SelectedIndexChanged" />
                        </asp:Panel>
                    </telerik:RadPageView>
                    <telerik:RadPageView ID="RadPageView3" runat="server">
                        <asp:Panel ID="Panel11" runat="server">
                            <asp:Panel ID="Panel4" runat="server">
                                <table>
                                    <tr><td><asp:Label ID="Label39" runat="server" Text="የአገልጋይ ስም" /></td>
                                        <td><telerik:RadComboBox ID="cbxAgelgayNameReference" runat="server" /></td>
                                        <td><asp:Label ID="Label40" runat="server" Text="ስም" /></td>
                                        <td><asp:TextBox ID="txtReferenceFirstName" runat="server" /></td></tr>
                                    <tr><td><asp:Label ID="Label41" runat="server" Text="የአባት ስም" /></td>
                                        <td><asp:TextBox ID="txtReferenceMiddleName" runat="server" /></td>
                                        <td><asp:Label ID="Label42" runat="server" Text="የአያት ስም" /></td>
                                        <td><asp:TextBox ID="txtReferenceLastName" runat="server" /></td></tr>
                                    <tr><td><asp:Label ID="Label43" runat="server" Text="የክርስትና ስም" /></td>
                                        <td><asp:TextBox ID="txtReferenceKirstnaSim" runat="server" /></td>
                                        <td><asp:Label ID="Label44" runat="server" Text="ጾታ" /></td>
                                        <td><asp:RadioButtonList ID="rbxReferenceGender" runat="server" RepeatDirection="Horizontal">
                                                <asp:ListItem Text="ወንድ" Value="1" />
                                                <asp:ListItem Text="ሴት" Value="0" />
                                            </asp:RadioButtonList></td></tr>
                                    <tr><td><asp:Label ID="Label45" runat="server" Text="የትውልድ ዘመን" /></td>
                                        <td><asp:TextBox ID="dbReferenceBirthDate" runat="server" placeholder="ሚያዝያ 12, 1975" />
                                            <asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td>
                                        <td><asp:Label ID="Label46" runat="server" Text="የሥራ ቦታ" /></td>
                                        <td><asp:TextBox ID="txtReferenceMessriaBet" runat="server" /></td></tr>
                                    <tr><td><asp:Label ID="Label48" runat="server" Text="መተዳደሪያ" /></td>
                                        <td><telerik:RadComboBox ID="cbxReferenceMetedaderya" runat="server" /></td>
                                        <td><asp:Label ID="Label49" runat="server" Text="ወርሃዊ ገቢ" /></td>
                                        <td><asp:TextBox ID="txtReferenceWorhawiGebi" runat="server" /></td></tr>
                                </table>
                                <asp:Button ID="btnClearReferenceBasicData" runat="server" Text="አጽዳ" OnClick="btnClearReferenceBasicData_Click" />
                            </asp:Panel>
                            <asp:Panel ID="Panel5" runat="server">
                                <table>
                                    <tr><td><asp:Label ID="Label50" runat="server" Text="ሀገር" /></td>
                                        <td><telerik:RadComboBox ID="cbxReferenceCountry" runat="server">
                                                <Items>
                                                    <telerik:RadComboBoxItem Text="ኢትዮጵያ" Value="1" />
                                                    <telerik:RadComboBoxItem Text="ሌላ ሀገር" Value="2" />
                                                </Items>
                                            </telerik:RadComboBox></td>
                                        <td><asp:Label ID="Label51" runat="server" Text="ክልል" /></td>
                                        <td><telerik:RadComboBox ID="cbxReferenceLivingRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxReferenceRegion_SelectedIndexChanged" /></td></tr>
                                    <tr><td><asp:Label ID="lblReferenceLivingZone" runat="server" Text="ዞን" /></td>
                                        <td><telerik:RadComboBox ID="cbxReferenceZone" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxReferenceZone_SelectedIndexChanged" /></td>
                                        <td><asp:Label ID="lblReferenceLivingWoreda" runat="server" Text="ወረዳ" /></td>
                                        <td><telerik:RadComboBox ID="cbxReferenceWoreda" runat="server" /></td></tr>
                                    <tr><td><asp:Label ID="Label54" runat="server" Text="ቀበሌ" /></td>
                                        <td><asp:TextBox ID="txtReferenceKebele" runat="server" /></td>
                                        <td><asp:Label ID="Label74" runat="server" Text="የቤት ቁጥር" /></td>
                                        <td><asp:TextBox ID="txtReferenceHouseNo" runat="server" /></td></tr>
                                    <tr><td><asp:Label ID="Label55" runat="server" Text="ስልክ ቁጥር" /></td>
                                        <td><asp:TextBox ID="txtReferencePhoneNumber" runat="server" /></td>
                                        <td><asp:Label ID="Label10" runat="server" Text="ማብራሪያ" /></td>
                                        <td><asp:TextBox ID="txtReferenceDescription" runat="server" /></td></tr>
                                </table>
                                <asp:Button ID="btnClearReferenceAdrashaData" runat="server" Text="አጽዳ" OnClick="btnClearReferenceAdrashaData_Click" />
                            </asp:Panel>
                            <asp:Button ID="btnSaveReferenceInformation" runat="server" Text="መዝግብ" OnClick="btnSaveReferenceInformation_Click" />
                            <asp:Button ID="btnUpdateReferenceInformation" runat="server" Text="አሻሽል" OnClick="btnUpdateReferenceInformation_Click" />
                            <br />
                            <asp:ListBox ID="lbxReferenceInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxReferenceInformation_SelectedIndexChanged" />
                        </asp:Panel>
                    </telerik:RadPageView>
                </telerik:RadMultiPage>
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
