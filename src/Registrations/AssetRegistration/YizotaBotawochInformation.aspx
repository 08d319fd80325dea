<%@ Page Title="ይዞታ ቦታዎች" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="YizotaBotawochInformation.aspx.cs" Inherits="ZENNORIA.Registrations.AssetRegistration.YizotaBotawochInformation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="YizotaContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <table>
                    <tr><td><asp:Label ID="Label38" runat="server" Text="የይዞታ ዓይነት" /></td>
                        <td><telerik:RadComboBox ID="cbxYizotaType" runat="server">
                                <Items>
                                    <telerik:RadComboBoxItem Text="ቤተ ክርስትያኑ ያረፈበት" Value="1" />
                                    <telerik:RadComboBoxItem Text="ባህረ ጥምቀት" Value="2" />
                                    <telerik:RadComboBoxItem Text="ጸበል ቦታ" Value="3" />
                                    <telerik:RadComboBoxItem Text="መስቀል ደመራ" Value="4" />
                                    <telerik:RadComboBoxItem Text="ሌሎች ይዞታዎች" Value="5" />
                                </Items>
                            </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="Label39" runat="server" Text="ስፋት" /></td>
                        <td><asp:TextBox ID="txtArea" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label40" runat="server" Text="ሀገር" /></td>
                        <td><telerik:RadComboBox ID="cbxCountry" runat="server">
                                <Items>
                                    <telerik:RadComboBoxItem Text="ኢትዮጵያ" Value="1" />
                                    <telerik:RadComboBoxItem Text="ሌላ ሀገር" Value="2" />
                                </Items>
                            </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="Label41" runat="server" Text="ክልል" /></td>
                        <td><telerik:RadComboBox ID="cbxRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxRegion_SelectedIndexChanged" />
                            <asp:Button ID="btnOtherAgelglotZeref" runat="server" Text="ሌላ" OnClick="btnOtherAgelglotZeref_Click" /></td></tr>
                    <tr><td><asp:Label ID="Label42" runat="server" Text="ዞን" /></td>
                        <td><telerik:RadComboBox ID="cbxZone" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxZone_SelectedIndexChanged" />
                            <asp:Button ID="btnOtherAgelglotZeref0" runat="server" Text="ሌላ" OnClick="btnZone_Click" /></td></tr>
                    <tr><td><asp:Label ID="Label48" runat="server" Text="ወረዳ" /></td>
                        <td><telerik:RadComboBox ID="cbxWoreda" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxWoreda_SelectedIndexChanged" />
                            <asp:Button ID="btnOtherAgelglotZeref1" runat="server" Text="ሌላ" OnClick="btnWoreda_Click" /></td></tr>
                    <tr><td><asp:Label ID="Label43" runat="server" Text="ቀበሌ" /></td>
                        <td><asp:TextBox ID="txtKebele" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label46" runat="server" Text="የተያዘበት ቀን" /></td>
                        <td><asp:TextBox ID="txtOwningDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label44" runat="server" Text="መግለጫ" /></td>
                        <td><asp:TextBox ID="txtDescription" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label45" runat="server" Text="ንብረት ክፍል" /></td>
                        <td><asp:TextBox ID="txtStoreKeeperName" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="Label49" runat="server" Text="የተመዘገበበት ቀን" /></td>
                        <td><asp:TextBox ID="txtRegistrationDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="imgReturningDate" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
                <asp:ListBox ID="lbxYizotaInformation" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxYizotaInformation_SelectedIndexChanged" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
