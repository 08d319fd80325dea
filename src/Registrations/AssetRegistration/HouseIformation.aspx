<%@ Page Title="ቤቶች" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="HouseIformation.aspx.cs" Inherits="ZENNORIA.Registrations.AssetRegistration.HouseIformation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="HouseContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <table>
                    <tr><td><asp:Label ID="Label38" runat="server" Text="የቤት ዓይነት" /></td>
                        <td><telerik:RadComboBox ID="cbxHouseType" runat="server">
                                <Items>
                                    <telerik:RadComboBoxItem Text="ቢሮ" Value="1" />
                                    <telerik:RadComboBoxItem Text="መኖሪያ ቤት" Value="2" />
                                    <telerik:RadComboBoxItem Text="ኪራይ ቤት" Value="4" />
                                </Items>
                            </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="Label39" runat="server" Text="መለያ ቁጥር" /></td>
                        <td><asp:TextBox ID="txtUniqueNumber" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label40" runat="server" Text="የቤቱ ሁኔታ" /></td>
                        <td><telerik:RadComboBox ID="cbxHouseStatus" runat="server">
                                <Items>
                                    <telerik:RadComboBoxItem Text="አዲስ" Value="0" />
                                    <telerik:RadComboBoxItem Text="መካከለኛ" Value="1" />
                                    <telerik:RadComboBoxItem Text="አሮጌና መታደስ ያለበት" Value="2" />
                                </Items>
                            </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="Label41" runat="server" Text="ስፋት" /></td>
                        <td><asp:TextBox ID="txtHouseArea" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label43" runat="server" Text="የሚገኝበት ቦታ" /></td>
                        <td><asp:TextBox ID="txtLocation" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label44" runat="server" Text="መግለጫ" /></td>
                        <td><asp:TextBox ID="txtDescription" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label45" runat="server" Text="ንብረት ክፍል" /></td>
                        <td><asp:TextBox ID="txtStoreKeeperName" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="Label46" runat="server" Text="የተመዘገበበት ቀን" /></td>
                        <td><asp:TextBox ID="txtRegistrationDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="imgReturningDate" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
                <asp:ListBox ID="lbxHouseInformation" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxHouseInformation_SelectedIndexChanged" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
