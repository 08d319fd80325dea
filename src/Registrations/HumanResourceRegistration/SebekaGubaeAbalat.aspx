<%@ Page Title="የሰበካ ጉባኤ አባላት" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="SebekaGubaeAbalat.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.SebekaGubaeAbalat" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="SebekaGubaeAbalatContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="Panel1" runat="server">
        <telerik:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1" SelectedIndex="0">
            <Tabs>
                <telerik:RadTab Text="መሰረታዊ መረጃ" Value="0" Selected="true" />
                <telerik:RadTab Text="አድራሻ" Value="1" />
                <telerik:RadTab Text="ፎቶ እና ማብራሪያ" Value="2" />
                <telerik:RadTab Text="ቤተሰብ" Value="3" />
            </Tabs>
        </telerik:RadTabStrip>
        <telerik:RadMultiPage ID="RadMultiPage1" runat="server" SelectedIndex="0">
            <telerik:RadPageView ID="RadPageView1" runat="server">
                <asp:UpdatePanel ID="UpdatePanel4" runat="server">
                    <ContentTemplate>
                        <asp:Panel ID="Panel2" runat="server">
                            <asp:Panel ID="Panel3" runat="server">
                                <table>
                                    <tr><td><asp:Label ID="Label68" runat="server" Text="መንፈሳዊ ማዕረግ" /></td>
                                        <td><telerik:RadComboBox ID="cbxMenfesawiMaereg" runat="server" />
                                            <asp:Button ID="btnOtherAgelglotZeref" runat="server" Text="ሌላ" OnClick="btnMenfesawi_Click" /></td>
                                        <td><asp:Label ID="Label64" runat="server" Text="የክርስትና ስም" /></td>
                                        <td><asp:TextBox ID="txtKirstnaSim" runat="server" /></td></tr>
                                    <tr><td><asp:Label ID="Label69" runat="server" Text="ዓለማዊ ማዕረግ" /></td>
                                        <td><telerik:RadComboBox ID="cbxAlemawiMaereg" runat="server" />
                                            <asp:Button ID="btnOtherAgelglotZeref0" runat="server" Text="ሌላ" OnClick="btnAlemawi_Click" /></td>
                                        <td><asp:Label ID="Label4" runat="server" Text="ጾታ" /></td>
                                        <td><asp:RadioButtonList ID="rbxGender" runat="server" RepeatDirection="Horizontal">
                                                <asp:ListItem Text="ወንድ" Value="0" />
                                                <asp:ListItem Text="ሴት" Value="1" />
                                            </asp:RadioButtonList></td></tr>
                                    <tr><td><asp:Label ID="Label1" runat="server" Text="ስም" /></td>
                                        <td><asp:TextBox ID="txtFirstName" runat="server" /></td>
                                        <td><asp:Label ID="Label5" runat="server" Text="የትውልድ ዘመን" /></td>
                                        <td><asp:TextBox ID="dpAbalBirtDate" runat="server" placeholder="ሚያዝያ 12, 1975" />
                                            <asp:Image ID="image2" runat="server" AlternateText="ቀን" /></td></tr>
                                    <tr><td><asp:Label ID="Label2" runat="server" Text="የአባት ስም" /></td>
                                        <td><asp:TextBox ID="txtMiddleName" runat="server" /></td>
                                        <td><asp:Label ID="Label6" runat="server" Text="የትምህርት ደረጃ" /></td>
                                        <td><telerik:RadComboBox ID="cbxSebekaGubaeAbalEducationLevel" runat="server" /></td></tr>
                                    <tr><td><asp:Label ID="Label3" runat="server" Text="የአያት ስም" /></td>
                                        <td><asp:TextBox ID="txtLastName" runat="server" /></td>
                                        <td><asp:Label ID="Label71" runat="server" Text="መተዳደሪያ" /></td>
                                        <td><telerik:RadComboBox ID="cbxSebekaGgubaeAbalMetedaderya" runat="server" />
                                            <asp:Button ID="btnOtherAgelglotZeref1" runat="server" Text="ሌላ" OnClick="btnMetedaderia_Click" /></td></tr>
                                    <tr><td><asp:Label ID="Label15" runat="server" Text="የንስሐ አባት ስም" /></td>
                                        <td><asp:TextBox ID="txtNesehaAbatSim" runat="server" /></td>
                                        <td><asp:Label ID="Label86" runat="server" Text="የተመዘገበበት ቀን" /></td>
                                        <td><asp:TextBox ID="txtRegistrationDate" runat="server" placeholder="ሚያዝያ 12, 1975" />
                                            <asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                                    <tr><td><asp:Label ID="Label87" runat="server" Text="መዝጋቢ" /></td>
                                        <td><asp:TextBox ID="txtHRName" runat="server" ReadOnly="true" /></td></tr>
                                </table>
                            </asp:Panel>
                            <asp:Button ID="btnClearbasicData" runat="server" Text="አጽዳ" OnClick="btnClearbasicData_Click" />
                            <asp:Button ID="btnSaveBasicSebekaAbalInformaton" runat="server" Text="መዝግብ" OnClick="btnSaveBasicSebekaAbalInformaton_Click" />
                            <asp:Button ID="btnUpdateBasicSebekaAbalInformation" runat="server" Text="አሻሽል" OnClick="btnUpdateBasicSebekaAbalInformation_Click" />
                            <asp:Button ID="btnSearchInformation" runat="server" Text="ፈልግ" OnClick="btnSearchInformation_Click" />
                        </asp:Panel>
                        <asp:Label ID="lblNameForSearching" runat="server" Text="ስም" />
                        <asp:TextBox ID="txtNameForSearching" runat="server" />
                        <asp:Button ID="btnSearch" runat="server" Text="ፈልግ" OnClick="btnSearch_Click" />
                        <br />
                        <asp:ListBox ID="lbxBasicSebekaGubaAbalnformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxBasicSebekaGubaAbalnformation_SelectedIndexChanged" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </telerik:RadPageView>
            <telerik:RadPageView ID="RadPageView2" runat="server">
                <asp:UpdatePanel ID="UpdatePanel3" runat="server">
                    <ContentTemplate>
                        <asp:Panel ID="Panel4" runat="server">
                            <table>
                                <tr><td><asp:Label ID="Label85" runat="server" Text="የአባል ስም" /></td>
                                    <td colspan="3"><telerik:RadComboBox ID="cbxSebkaGubaeFullNameForAddress" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label9" runat="server" Text="ሀገር" /></td>
                                    <td><telerik:RadComboBox ID="cbxCountry" runat="server">
                                            <Items>
                                                <telerik:RadComboBoxItem Text="ኢትዮጵያ" Value="1" />
                                                <telerik:RadComboBoxItem Text="ሌላ ሀገር" Value="2" />
                                            </Items>
                                        </telerik:RadComboBox></td>
                                    <td><asp:Label ID="Label16" runat="server" Text="የስልክ ዓይነት" /></td>
                                    <td><telerik:RadComboBox ID="cbxPhoneType" runat="server">
                                            <Items>
                                                <telerik:RadComboBoxItem Text="ሞባይል" Value="1" />
                                                <telerik:RadComboBoxItem Text="የቤት ስልክ" Value="2" />
                                                <telerik:RadComboBoxItem Text="የቢሮ ስልክ" Value="3" />
                                            </Items>
                                        </telerik:RadComboBox></td></tr>
                                <tr><td><asp:Label ID="Label10" runat="server" Text="ክልል" /></td>
                                    <td><telerik:RadComboBox ID="cbxRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxRegion_SelectedIndexChanged" />
                                        <asp:Button ID="btnOtherAgelglotZeref2" runat="server" Text="ሌላ" OnClick="btnRegion_Click" /></td>
                                    <td><asp:Label ID="Label17" runat="server" Text="ስልክ ቁጥር" /></td>
                                    <td><asp:TextBox ID="txtPhoneNumber" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="lblLivingZone" runat="server" Text="ዞን" /></td>
                                    <td><telerik:RadComboBox ID="cbxZone" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxZone_SelectedIndexChanged1" />
                                        <asp:Button ID="btnOtherAgelglotZeref3" runat="server" Text="ሌላ" OnClick="btnZone_Click" /></td>
                                    <td></td>
                                    <td><asp:Button ID="btnClearPhone" runat="server" Text="አጽዳ" />
                                        <asp:Button ID="btnAddPhoneAdress" runat="server" Text="ጨምር" OnClick="btnAddPhoneAdress_Click" /></td></tr>
                                <tr><td><asp:Label ID="Label12" runat="server" Text="ወረዳ" /></td>
                                    <td><telerik:RadComboBox ID="cbxWoreda" runat="server" />
                                        <asp:Button ID="btnOtherAgelglotZeref4" runat="server" Text="ሌላ" OnClick="btnWoreda_Click" /></td>
                                    <td colspan="2" rowspan="3">
                                        <telerik:RadGrid ID="grvPhoneAddess" runat="server" AutoGenerateColumns="false">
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
                                        </telerik:RadGrid></td></tr>
                                <tr><td><asp:Label ID="Label13" runat="server" Text="ቀበሌ" /></td>
                                    <td><asp:TextBox ID="txtKebele" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label14" runat="server" Text="የቤት ቁጥር" /></td>
                                    <td><asp:TextBox ID="txtHouseNumber" runat="server" /></td></tr>
                            </table>
                            <asp:Button ID="btnClearAddress" runat="server" Text="አጽዳ" />
                            <asp:Button ID="btnSaveAdressAbalInformation" runat="server" Text="መዝግብ" OnClick="btnSaveAdressAbalInformation_Click" />
                            <asp:Button ID="btnUpdateAdressAbalInformation" runat="server" Text="አሻሽል" OnClick="btnUpdateAdressAbalInformation_Click" />
                        </asp:Panel>
                        <asp:ListBox ID="lbxAdressSebekaGubaAbalnformationForAddress" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxAdressSebekaGubaAbalnformationForAddress_SelectedIndexChanged" />
                        <asp:Button ID="btnBackFromAddress" runat="server" Text="ተመለስ" OnClick="btnBackFromAddress_Click" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </telerik:RadPageView>
            <telerik:RadPageView ID="RadPageView3" runat="server">
                <asp:Panel ID="Panel5" runat="server">
                    <table>
                        <tr><td><asp:Label ID="Label84" runat="server" Text="የአባል ስም" /></td>
                            <td><telerik:RadComboBox ID="cbxSebkaGubaeFullNameForPhoto" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="lblImage" runat="server" Text="ፎቶ" /></td>
                            <td><asp:FileUpload ID="imgUpload" runat="server" />
                                <asp:Button ID="btnPreview" runat="server" Text="አሳይ" OnClick="btnPreview_Click" /></td></tr>
                        <tr><td></td>
                            <td><telerik:RadGrid ID="gridMemberPhoto" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="Label19" runat="server" Text="ማብራሪያ" /></td>
                            <td><asp:TextBox ID="txtMemberDescription" runat="server" /></td></tr>
                    </table>
                    <asp:Button ID="btnClearPhoto" runat="server" Text="አጽዳ" OnClick="btnClearPhoto_Click" />
                    <asp:Button ID="btnSaveMemberPhoto" runat="server" Text="መዝግብ" OnClick="btnSaveMemberPhoto_Click" />
                    <asp:Button ID="btnUpdateMemberPhotoInformation" runat="server" Text="አሻሽል" OnClick="btnUpdateMemberPhotoInformation_Click" />
                    <asp:Button ID="btnBackFromPhoto" runat="server" Text="ተመለስ" OnClick="btnBackFromPhoto_Click" />
                </asp:Panel>
                <asp:ListBox ID="lbxPhotoInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxPhotoInformation_SelectedIndexChanged" />
            </telerik:RadPageView>
            <telerik:RadPageView ID="RadPageView4" runat="server">
                <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                    <ContentTemplate>
                        <asp:Panel ID="Panel10" runat="server">
                            <table>
                                <tr><td><asp:Label ID="Label36" runat="server" Text="የአባል ስም" /></td>
                                    <td><telerik:RadComboBox ID="cbxFamilyFullName" runat="server" /></td>
                                    <td><asp:Label ID="Label67" runat="server" Text="ዝምድና" /></td>
                                    <td><telerik:RadComboBox ID="cbxFamilyRelationship" runat="server" />
                                        <asp:Button ID="btnOtherAgelglotZeref5" runat="server" Text="ሌላ" OnClick="btnRelationship_Click" /></td></tr>
                                <tr><td><asp:Label ID="Label32" runat="server" Text="ጾታ" /></td>
                                    <td><asp:RadioButtonList ID="rbxFamilyGender" runat="server" RepeatDirection="Horizontal">
                                            <asp:ListItem Text="ወንድ" Value="0" />
                                            <asp:ListItem Text="ሴት" Value="1" />
                                        </asp:RadioButtonList></td>
                                    <td><asp:Label ID="Label28" runat="server" Text="ስም" /></td>
                                    <td><asp:TextBox ID="txtFamilyFirstName" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label33" runat="server" Text="የትውልድ ዘመን" /></td>
                                    <td><asp:TextBox ID="txtFamilyBirthDate" runat="server" placeholder="ሚያዝያ 12, 1975" />
                                        <asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td>
                                    <td><asp:Label ID="Label29" runat="server" Text="የአባት ስም" /></td>
                                    <td><asp:TextBox ID="txtFamilyMiddleName" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label34" runat="server" Text="የትምህርት ደረጃ" /></td>
                                    <td><telerik:RadComboBox ID="cbxFamilyEducationLevel" runat="server" /></td>
                                    <td><asp:Label ID="Label30" runat="server" Text="የአያት ስም" /></td>
                                    <td><asp:TextBox ID="txtFamilyLastName" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label38" runat="server" Text="መተዳደሪያ" /></td>
                                    <td><telerik:RadComboBox ID="cbxFamilyMetedaderya" runat="server" />
                                        <asp:Button ID="btnOtherAgelglotZeref6" runat="server" Text="ሌላ" OnClick="btnMetedaderia_Click" /></td>
                                    <td><asp:Label ID="Label31" runat="server" Text="የክርስትና ስም" /></td>
                                    <td><asp:TextBox ID="txtFamilyKirstinaSim" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="Label37" runat="server" Text="ማብራሪያ" /></td>
                                    <td colspan="3"><asp:TextBox ID="txtFamilyDescription" runat="server" /></td></tr>
                            </table>
                            <asp:Button ID="btnClearFamily" runat="server" Text="አጽዳ" OnClick="btnClearFamily_Click" />
                            <asp:Button ID="btnSaveFamily" runat="server" Text="መዝግብ" OnClick="btnSaveFamily_Click" />
                            <asp:Button ID="btnUpdateFamily" runat="server" Text="አሻሽል" OnClick="btnUpdateFamily_Click" />
                        </asp:Panel>
                        <asp:ListBox ID="lbxFamilyInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxFamilyInformation_SelectedIndexChanged" />
                        <asp:Button ID="btnBackFromFamily" runat="server" Text="ተመለስ" OnClick="btnBackFromFamily_Click" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </telerik:RadPageView>
        </telerik:RadMultiPage>
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
