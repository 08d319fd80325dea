<%@ Page Title="የንብረት ስሞች" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="CommonAssetNames.aspx.cs" Inherits="ZENNORIA.LookUp.Administrations.CommonAssetNames" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="CommonAssetNamesContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="pnlCommonQuseNames" runat="server" GroupingText="የንብረት ስሞች">
        <table>
            <tr><td><asp:Label ID="ለበለ" runat="server" Text="የንብረት ስም" /></td>
                <td><asp:TextBox ID="txtQuseName" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblKehinetDescription" runat="server" Text="መግለጫ" /></td>
                <td><asp:TextBox ID="txtDesceiption" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
        <asp:ListBox ID="lbxQuseNames" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxQuseNames_SelectedIndexChanged" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
