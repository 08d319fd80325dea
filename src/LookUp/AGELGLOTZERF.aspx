<%@ Page Title="የአገልግሎት ዘርፍ" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="AGELGLOTZERF.aspx.cs" Inherits="ZENNORIA.LookUp.AgelglotZerf" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="AGELGLOTZERFContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="pnlAgelglotZerfoch" runat="server" GroupingText="የአገልግሎት ዘርፍ">
        <table>
            <tr><td><asp:Label ID="ለበለ" runat="server" Text="የአገልግሎት ዘርፍ" /></td>
                <td><asp:TextBox ID="txtAgelglotZeref" runat="server" OnTextChanged="txtAgelglotZeref_TextChanged" /></td></tr>
            <tr><td><asp:Label ID="lblKehinetDescription" runat="server" Text="መግለጫ" /></td>
                <td><asp:TextBox ID="txtAgelglotZerfDescription" runat="server" OnTextChanged="txtAgelglotZerfDescription_TextChanged" /></td></tr>
        </table>
        <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
        <asp:ListBox ID="lbxAgelglotZerfoch" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxAgelglotZerfoch_SelectedIndexChanged" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
