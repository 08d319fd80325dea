<%@ Page Title="የቢሮ/ቤት ምደባ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="OfficeHomeAllocations.aspx.cs" Inherits="ZENNORIA.Registrations.Allocation.OfficeHomeAllocations" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="HouseAllocationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <table>
                    <tr><td><asp:Label ID="Label7" runat="server" Text="የምደባ ዓይነት" /></td>
                        <td><telerik:RadComboBox ID="cbxMedebaAyinet" runat="server" AutoPostBack="true" OnSelectedIndexChanged="MedebaAyinet_SelectedIndexChanged">
                                <Items>
                                    <telerik:RadComboBoxItem Text="መኖሪያ ቤት" Value="1" />
                                    <telerik:RadComboBoxItem Text="ቢሮ" Value="2" />
                                </Items>
                            </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="Label6" runat="server" Text="የአገልጋይ ስም" /></td>
                        <td><telerik:RadComboBox ID="cbxAgelgaySim" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblMarefiaBiro" runat="server" Text="መኖሪያ ቤት" /></td>
                        <td><telerik:RadComboBox ID="cbxOfficeHome" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label5" runat="server" Text="መግለጫ" /></td>
                        <td><asp:TextBox ID="txtNote" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
                <asp:ListBox ID="lbxBetBiroInformation" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxMediboch_SelectedIndexChanged" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
