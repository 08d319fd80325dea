<%@ Page Title="ውክልና" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="SpecialRepresentations.aspx.cs" Inherits="ZENNORIA.Registrations.Allocation.SpecialRepresentations" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="WukilnaContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/Registrations/HumanResourceRegistration/AgelgayInformationRegistration.aspx" Text="የአገልጋይ ምዝገባ" />
                <table>
                    <tr><td><asp:Label ID="Label1" runat="server" Text="ተወካይ" /></td>
                        <td><telerik:RadComboBox ID="cbxTewokayFullName" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxTewokayFullName_SelectedIndexChanged" /></td></tr>
                    <tr><td><asp:Label ID="Label12" runat="server" Text="የውክልናው ምክንያት" /></td>
                        <td><telerik:RadComboBox ID="cbxReasonForRepresentation" runat="server">
                                <Items>
                                    <telerik:RadComboBoxItem Text="ሕመም" Value="ሕመም" />
                                    <telerik:RadComboBoxItem Text="ስልጠና" Value="ስልጠና" />
                                    <telerik:RadComboBoxItem Text="የዓመት ፈቃድ" Value="የዓመት ፈቃድ" />
                                    <telerik:RadComboBoxItem Text="የሥራ ጉዞ" Value="የሥራ ጉዞ" />
                                    <telerik:RadComboBoxItem Text="ሌላ" Value="ሌላ" />
                                </Items>
                            </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="Label13" runat="server" Text="መንፈሳዊ ማዕረግ" /></td>
                        <td><telerik:RadComboBox ID="cbxMenfesawiMaereg" runat="server" />
                            <asp:Button ID="btnOtherAgelglotZeref" runat="server" Text="ሌላ" OnClick="btnMenfesawi_Click" /></td></tr>
                    <tr><td><asp:Label ID="Label61" runat="server" Text="ዓለማዊ ማዕረግ" /></td>
                        <td><telerik:RadComboBox ID="cbxAlemawiMaereg" runat="server" />
                            <asp:Button ID="btnOtherAgelglotZeref0" runat="server" Text="ሌላ" OnClick="btnAlemawi_Click" /></td></tr>
                    <tr><td><asp:Label ID="Label2" runat="server" Text="የተወካዩ ስም" /></td>
                        <td><asp:TextBox ID="txtFirstName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label3" runat="server" Text="የአባት ስም" /></td>
                        <td><asp:TextBox ID="txtMiddleName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label4" runat="server" Text="የአያት ስም" /></td>
                        <td><asp:TextBox ID="txtLastName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label6" runat="server" Text="የትምህርት ደረጃ" /></td>
                        <td><telerik:RadComboBox ID="cbxWekayEducationLevel" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label7" runat="server" Text="የአገልግሎት ዘርፍ" /></td>
                        <td><asp:TextBox ID="txtAgelglotZerf" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="Label9" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label10" runat="server" Text="የሚያበቃበት ቀን" /></td>
                        <td><asp:TextBox ID="txtEndDate" runat="server" placeholder="ሚያዝያ 12, 1975" AutoPostBack="true" OnTextChanged="txtEndDate_TextChanged" /><asp:Image ID="image1" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label11" runat="server" Text="መግለጫ" /></td>
                        <td><asp:TextBox ID="txtNote" runat="server" /></td></tr>
                    <tr><td>የአብነት ትምህርቶች</td>
                        <td><asp:CheckBoxList ID="cbListYetemarutAbnetTimhrtoch" runat="server" RepeatDirection="Horizontal" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
                <asp:ListBox ID="lbxRepresentationInformation" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxRepresentationInformation_SelectedIndexChanged" />
                <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="የውክልና ደብዳቤ" OnClick="btnUnconfirnedClear_Click" />
                <telerik:RadToolTip ID="ttForReport" runat="server" Title="የውክልና ደብዳቤ">
                    <telerik:ReportViewer ID="rvRepresentationLetter" runat="server" />
                </telerik:RadToolTip>
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
