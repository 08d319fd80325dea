<%@ Page Title="ማዕረግ" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="Maereg.aspx.cs" Inherits="ZENNORIA.LookUp.Maereg" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="MaeregContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="Panel1" runat="server">
        <asp:Panel ID="pnlMeareg" runat="server" GroupingText="ማዕረግ">
            <table>
                <tr><td><asp:Label ID="ለበለ0" runat="server" Text="የማዕረግ አይነት" /></td>
                    <td><telerik:RadComboBox ID="cbxMearegType" runat="server">
                        <Items>
                            <telerik:RadComboBoxItem Value="0" Text="መንፈሳዊ" />
                            <telerik:RadComboBoxItem Value="1" Text="ዓለማዊ" />
                        </Items>
                    </telerik:RadComboBox></td></tr>
                <tr><td><asp:Label ID="ለበለ" runat="server" Text="ማዕረግ" /></td>
                    <td><asp:TextBox ID="txtMeareg" runat="server" /></td></tr>
                <tr><td><asp:Label ID="lblKehinetDescription" runat="server" Text="መግለጫ" /></td>
                    <td><asp:TextBox ID="txtMearegDescription" runat="server" /></td></tr>
            </table>
            <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
            <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
            <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
            <asp:ListBox ID="lbxMeareg" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxMeareg_SelectedIndexChanged" />
        </asp:Panel>
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
