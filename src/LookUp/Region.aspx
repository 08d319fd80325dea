<%@ Page Title="ክልል" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="Region.aspx.cs" Inherits="ZENNORIA.LookUp.Region" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="RegionContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="pnlKelil" runat="server" GroupingText="ክልል">
        <table>
            <tr><td><asp:Label ID="Label2" runat="server" Text="የክልል ስም" /></td>
                <td><asp:TextBox ID="txtRegionName" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label3" runat="server" Text="መለያ ኮድ" /></td>
                <td><asp:TextBox ID="txtRegionCode" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label4" runat="server" Text="ዋና ከተማ" /></td>
                <td><asp:TextBox ID="txtRegionCity" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label5" runat="server" Text="አድራሻ" /></td>
                <td><asp:TextBox ID="txtRegionLocation" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label6" runat="server" Text="መግለጫ" /></td>
                <td><asp:TextBox ID="txtRegionDescription" runat="server" OnTextChanged="txtRegionDescription_TextChanged" /></td></tr>
        </table>
        <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
        <asp:ListBox ID="lbxRegion" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxRegion_SelectedIndexChanged1" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
