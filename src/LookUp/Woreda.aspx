<%@ Page Title="ወረዳ" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="Woreda.aspx.cs" Inherits="ZENNORIA.LookUp.Woreda" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="WoredaContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="pnlWoreda" runat="server" GroupingText="ወረዳ">
        <table>
            <tr><td><asp:Label ID="lblRegion" runat="server" Text="ክልል" /></td>
                <td><telerik:RadComboBox ID="cbxWoredaRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxWoredaRegion_SelectedIndexChanged" /></td></tr>
            <tr><td><asp:Label ID="lblZone" runat="server" Text="ዞን" /></td>
                <td><telerik:RadComboBox ID="cbxWoredaZone" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblName" runat="server" Text="የወረዳ ስም" /></td>
                <td><asp:TextBox ID="txtWoredaName" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblTown" runat="server" Text="ከተማ" /></td>
                <td><asp:TextBox ID="txtWoredaTown" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblLoction" runat="server" Text="አድራሻ" /></td>
                <td><asp:TextBox ID="txtLocation" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblDescription" runat="server" Text="መግለጫ" /></td>
                <td><asp:TextBox ID="txtWoredaDescription" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
        <asp:ListBox ID="lbxWoreda" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxWoreda_SelectedIndexChanged" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
