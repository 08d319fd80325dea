<%@ Page Title="መተዳደሪያ" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="Metedaderia.aspx.cs" Inherits="ZENNORIA.LookUp.Metedaderia" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="MetedaderiaContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="pnlMetedaderia" runat="server" GroupingText="መተዳደሪያ">
        <table>
            <tr><td><asp:Label ID="ለበለ" runat="server" Text="መተዳደሪያ" /></td>
                <td><asp:TextBox ID="txtMetedaderya" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblKehinetDescription" runat="server" Text="መግለጫ" /></td>
                <td><asp:TextBox ID="txtMetedaderyaDescription" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
        <asp:ListBox ID="lbxMetedadryafoch" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxMetedadryafoch_SelectedIndexChanged" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
