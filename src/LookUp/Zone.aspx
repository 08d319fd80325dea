<%@ Page Title="ዞን" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="Zone.aspx.cs" Inherits="ZENNORIA.LookUp.Zone" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="ZoneContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="pnlZone" runat="server" GroupingText="ዞን">
        <table>
            <tr><td><asp:Label ID="lblRegion" runat="server" Text="ክልል" /></td>
                <td><telerik:RadComboBox ID="cbxRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxRegion_SelectedIndexChanged" /></td></tr>
            <tr><td><asp:Label ID="lblName" runat="server" Text="የዞን ስም" /></td>
                <td><asp:TextBox ID="txtZoneName" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblCode" runat="server" Text="መለያ ኮድ" /></td>
                <td><asp:TextBox ID="txtZoneCode" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblCity" runat="server" Text="ዋና ከተማ" /></td>
                <td><asp:TextBox ID="txtZoneCity" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblLocation" runat="server" Text="አድራሻ" /></td>
                <td><asp:TextBox ID="txtZoneLocation" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblDescription" runat="server" Text="መግለጫ" /></td>
                <td><asp:TextBox ID="txtZoneDescription" runat="server" OnTextChanged="txtZoneDescription_TextChanged" /></td></tr>
        </table>
        <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
        <asp:ListBox ID="lbxZone" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxZone_SelectedIndexChanged" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
