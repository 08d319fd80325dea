<%@ Page Title="አልባሳት" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AlbasatInformation.aspx.cs" Inherits="ZENNORIA.Registrations.AssetRegistration.AlbasatInformation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="AlbasatContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <table>
                    <tr><td><asp:Label ID="Label38" runat="server" Text="የቁስ ዓይነት" /></td>
                        <td><telerik:RadComboBox ID="cbxQusType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxQusType_SelectedIndexChanged" />
                            <asp:Button ID="btnOtherAgelglotZeref" runat="server" Text="ሌላ" OnClick="btnOtherAgelglotZeref_Click" /></td></tr>
                    <tr><td><asp:Label ID="Label41" runat="server" Text="የመጣበት ምንጭ" /></td>
                        <td><telerik:RadComboBox ID="cbxQusSourceType" runat="server">
                                <Items>
                                    <telerik:RadComboBoxItem Text="በግዥ የተገኘ" Value="1" />
                                    <telerik:RadComboBoxItem Text="በስዕለት የገባ" Value="2" />
                                    <telerik:RadComboBoxItem Text="በስጦታ የመጣ" Value="3" />
                                    <telerik:RadComboBoxItem Text="በራስ የተዘጋጀ" Value="4" />
                                </Items>
                            </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="Label43" runat="server" Text="ስም" /></td>
                        <td><asp:TextBox ID="txtName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label39" runat="server" Text="መለያ ቁጥር" /></td>
                        <td><asp:TextBox ID="txtQusUniqueNumber" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label48" runat="server" Text="ብዛት" /></td>
                        <td><asp:TextBox ID="txtQuantity" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label40" runat="server" Text="ጥራት" /></td>
                        <td><telerik:RadComboBox ID="cbxQusQuality" runat="server">
                                <Items>
                                    <telerik:RadComboBoxItem Text="አዲስ" Value="1" />
                                    <telerik:RadComboBoxItem Text="ያገለገለ" Value="2" />
                                    <telerik:RadComboBoxItem Text="የተበላሸ" Value="3" />
                                </Items>
                            </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="lblRegistrationDate" runat="server" Text="ገቢ የሆነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtRecieptDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label46" runat="server" Text="የተሰራበት ቀን" /></td>
                        <td><asp:TextBox ID="txtFabricationDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label47" runat="server" Text="የሰራው ድርጅት" /></td>
                        <td><asp:TextBox ID="txtFabricationCampany" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label44" runat="server" Text="መግለጫ" /></td>
                        <td><asp:TextBox ID="txtDescription" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label49" runat="server" Text="ንብረት ክፍል" /></td>
                        <td><asp:TextBox ID="txtStorKeeperName" runat="server" ReadOnly="true" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
                <asp:ListBox ID="lbxQusaqusInformation" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxQusaqusInformation_SelectedIndexChanged" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
