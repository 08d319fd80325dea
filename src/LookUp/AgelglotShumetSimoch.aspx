<%@ Page Title="የአገልግሎት ሹመት" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="AgelglotShumetSimoch.aspx.cs" Inherits="ZENNORIA.LookUp.AgelglotShumetSimoch" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="AgelglotShumetSimochContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="pnlAgelglotZerfoch" runat="server" GroupingText="የአገልግሎት ሹመት">
        <table>
            <tr><td><asp:Label ID="ለበለ" runat="server" Text="የሹመት ስም" /></td>
                <td><asp:TextBox ID="txtAgelglotShumetSim" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblKehinetDescription" runat="server" Text="መግለጫ" /></td>
                <td><asp:TextBox ID="txtAgelglotShumetDescription" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
        <asp:ListBox ID="lbxAgelglotShumetInformation" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxAgelglotZerfoch_SelectedIndexChanged" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
