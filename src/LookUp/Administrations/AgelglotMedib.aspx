<%@ Page Title="የአገልግሎት መደብ" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="AgelglotMedib.aspx.cs" Inherits="ZENNORIA.LookUp.Administrations.AgelglotMedib" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="AgelglotMedibContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="pnlAgelglotZerfoch" runat="server" GroupingText="የአገልግሎት መደብ">
        <table>
            <tr><td><asp:Label ID="ለበለ" runat="server" Text="የመደብ ስም" /></td>
                <td><asp:TextBox ID="txtAgelglotMedib" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblKehinetDescription" runat="server" Text="መግለጫ" /></td>
                <td><asp:TextBox ID="txtAgelglotMedibDescription" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
        <asp:ListBox ID="lbxAgelgloMediboch" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxAgelgloMediboch_SelectedIndexChanged" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
