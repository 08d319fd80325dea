<%@ Page Title="የቤት አይነት" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="HouseType.aspx.cs" Inherits="ZENNORIA.LookUp.HouseType" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="HouseTypeContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="pnlHouseTypes" runat="server" GroupingText="የቤት አይነት">
        <table>
            <tr><td><asp:Label ID="ለበለ" runat="server" Text="የቤት አይነት" /></td>
                <td><asp:TextBox ID="txtHouseType" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblKehinetDescription" runat="server" Text="መግለጫ" /></td>
                <td><asp:TextBox ID="txtHouseTypeDescription" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
        <asp:ListBox ID="lbxHouseType" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxHouseType_SelectedIndexChanged" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
