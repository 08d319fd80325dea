<%@ Page Title="የቤተሰብ መረጃ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AgelgayFamilyInformation.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.AgelgayFamilyInformation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="FamilyContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel10" runat="server">
                <table>
                    <tr><td><asp:Label ID="Label36" runat="server" Text="የአገልጋይ ስም" /></td>
                        <td><telerik:RadComboBox ID="cbxAgelgayFullName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label60" runat="server" Text="ዝምድና" /></td>
                        <td><telerik:RadComboBox ID="cbxFamilyRelationship" runat="server" />
                            <asp:Button ID="btnOtherAgelglotZeref" runat="server" Text="ሌላ" OnClick="btnRelationship_Click" /></td></tr>
                    <tr><td><asp:Label ID="Label28" runat="server" Text="ስም" /></td>
                        <td><asp:TextBox ID="txtFamilyFirstName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label29" runat="server" Text="የአባት ስም" /></td>
                        <td><asp:TextBox ID="txtFamilyMiddleName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label30" runat="server" Text="የአያት ስም" /></td>
                        <td><asp:TextBox ID="txtFamilyLastName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label31" runat="server" Text="የክርስትና ስም" /></td>
                        <td><asp:TextBox ID="txtFamilyKirstinaSim" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label32" runat="server" Text="ጾታ" /></td>
                        <td><asp:RadioButtonList ID="rbxFamilyGender" runat="server" RepeatDirection="Horizontal">
                                <asp:ListItem Text="ወንድ" Value="1" />
                                <asp:ListItem Text="ሴት" Value="0" />
                            </asp:RadioButtonList></td></tr>
                    <tr><td><asp:Label ID="Label33" runat="server" Text="የትውልድ ቀን" /></td>
                        <td><asp:TextBox ID="dpFamBirthDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image1" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label34" runat="server" Text="የትምህርት ደረጃ" /></td>
                        <td><telerik:RadComboBox ID="cbxFamilyEducationLevel" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label38" runat="server" Text="መተዳደሪያ" /></td>
                        <td><telerik:RadComboBox ID="cbxFamilyMetedaderya" runat="server" />
                            <asp:Button ID="btnOtherAgelglotZeref0" runat="server" Text="ሌላ" OnClick="btnOtherMetedaderia_Click" /></td></tr>
                    <tr><td><asp:Label ID="Label37" runat="server" Text="መግለጫ" /></td>
                        <td><asp:TextBox ID="txtFamilyDescription" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnClearFamily" runat="server" Text="አጽዳ" OnClick="btnClearFamily_Click" />
                <asp:Button ID="btnSaveFamily" runat="server" Text="መዝግብ" OnClick="btnSaveFamily_Click" />
                <asp:Button ID="btnUpdateFamily" runat="server" Text="አሻሽል" OnClick="btnUpddateFamily_Click" />
                <asp:ListBox ID="lbxFamilyInformation" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxFamilyInformation_SelectedIndexChanged" />
                <asp:Button ID="btnBack" runat="server" Text="ተመለስ" OnClick="btnBack_Click" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
