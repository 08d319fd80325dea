<%@ Page Title="ዋስ/ተያዥ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AgelgayReferenceInformation.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.AgelgayReferenceInformation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="ReferenceContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel11" runat="server">
                <asp:Panel ID="Panel4" runat="server" GroupingText="የዋስ መረጃ">
                    <table>
                        <tr><td><asp:Label ID="Label39" runat="server" Text="የአገልጋይ ስም" /></td>
                            <td><telerik:RadComboBox ID="cbxAgelgayNameReference" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="Label40" runat="server" Text="ስም" /></td>
                            <td><asp:TextBox ID="txtReferenceFirstName" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="Label41" runat="server" Text="የአባት ስም" /></td>
                            <td><asp:TextBox ID="txtReferenceMiddleName" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="Label42" runat="server" Text="የአያት ስም" /></td>
                            <td><asp:TextBox ID="txtReferenceLastName" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="Label43" runat="server" Text="የክርስትና ስም" /></td>
                            <td><asp:TextBox ID="txtReferenceKirstnaSim" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="Label44" runat="server" Text="ጾታ" /></td>
                            <td><asp:RadioButtonList ID="rbxReferenceGender" runat="server" RepeatDirection="Horizontal">
                                    <asp:ListItem Text="ወንድ" Value="1" />
                                    <asp:ListItem Text="ሴት" Value="0" />
                                </asp:RadioButtonList></td></tr>
                        <tr><td><asp:Label ID="Label45" runat="server" Text="የትውልድ ቀን" /></td>
                            <td><asp:TextBox ID="dbReferenceBirthDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td></tr>
                        <tr><td><asp:Label ID="Label46" runat="server" Text="የሥራ ቦታ" /></td>
                            <td><asp:TextBox ID="txtReferenceMessriaBet" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="Label48" runat="server" Text="መተዳደሪያ" /></td>
                            <td><telerik:RadComboBox ID="cbxReferenceMetedaderya" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="Label49" runat="server" Text="ወርሃዊ ገቢ" /></td>
                            <td><asp:TextBox ID="txtReferenceWorhawiGebi" runat="server" /></td></tr>
                    </table>
                    <asp:Button ID="btnClearReferenceBasicData" runat="server" Text="አጽዳ" OnClick="btnClearReferenceBasicData_Click" />
                </asp:Panel>
                <asp:Panel ID="Panel5" runat="server" GroupingText="አድራሻ">
                    <table>
                        <tr><td><asp:Label ID="Label50" runat="server" Text="ሀገር" /></td>
                            <td><telerik:RadComboBox ID="cbxReferenceCountry" runat="server">
                                    <Items>
                                        <telerik:RadComboBoxItem Text="ኢትዮጵያ" Value="1" />
                                        <telerik:RadComboBoxItem Text="ሌላ ሀገር" Value="2" />
                                    </Items>
                                </telerik:RadComboBox></td></tr>
                        <tr><td><asp:Label ID="Label51" runat="server" Text="ክልል" /></td>
                            <td><telerik:RadComboBox ID="cbxReferenceLivingRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxReferenceRegion_SelectedIndexChanged" />
                                <asp:Button ID="btnOtherAgelglotZeref" runat="server" Text="ሌላ" OnClick="btnOtherRegion_Click" /></td></tr>
                        <tr><td><asp:Label ID="lblReferenceLivingZone" runat="server" Text="ዞን" /></td>
                            <td><telerik:RadComboBox ID="cbxReferenceZone" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxReferenceZone_SelectedIndexChanged" />
                                <asp:Button ID="btnOtherAgelglotZeref0" runat="server" Text="ሌላ" OnClick="btnOtherZone_Click" /></td></tr>
                        <tr><td><asp:Label ID="lblReferenceLivingWoreda" runat="server" Text="ወረዳ" /></td>
                            <td><telerik:RadComboBox ID="cbxReferenceWoreda" runat="server" />
                                <asp:Button ID="btnOtherAgelglotZeref1" runat="server" Text="ሌላ" OnClick="btnOtherWoreda_Click" /></td></tr>
                        <tr><td><asp:Label ID="Label54" runat="server" Text="ቀበሌ" /></td>
                            <td><asp:TextBox ID="txtReferenceKebele" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="Label74" runat="server" Text="የቤት ቁጥር" /></td>
                            <td><asp:TextBox ID="txtReferenceHouseNo" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="Label55" runat="server" Text="ስልክ" /></td>
                            <td><asp:TextBox ID="txtReferencePhoneNumber" runat="server" /></td></tr>
                        <tr><td><asp:Label ID="Label10" runat="server" Text="መግለጫ" /></td>
                            <td><asp:TextBox ID="txtReferenceDescription" runat="server" /></td></tr>
                    </table>
                    <asp:Button ID="btnClearReferenceAdrashaData" runat="server" Text="አጽዳ" OnClick="btnClearReferenceAdrashaData_Click" />
                </asp:Panel>
                <asp:Button ID="btnSaveReferenceInformation" runat="server" Text="መዝግብ" OnClick="btnSaveReferenceInformation_Click" />
                <asp:Button ID="btnUpdateReferenceInformation" runat="server" Text="አሻሽል" OnClick="btnUpdateReferenceInformation_Click" />
                <asp:ListBox ID="lbxReferenceInformation" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxReferenceInformation_SelectedIndexChanged" />
                <asp:Button ID="btnBack" runat="server" Text="ተመለስ" OnClick="btnBack_Click" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
