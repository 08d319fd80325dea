<%@ Page Title="የክፍያ አይነቶች" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="KifyaTypeNames.aspx.cs" Inherits="ZENNORIA.LookUp.KifyaTypeNames" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="KifyaTypeNamesContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="pnlMetedaderia" runat="server" GroupingText="የክፍያ አይነቶች">
        <table>
            <tr><td><asp:Label ID="ለበለ" runat="server" Text="የክፍያ አይነት" /></td>
                <td><asp:TextBox ID="txtKifyaName" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblKehinetDescription" runat="server" Text="መግለጫ" /></td>
                <td><asp:TextBox ID="txtDescription" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
        <asp:ListBox ID="lbxKifyaNames" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxKifyaNames_SelectedIndexChanged" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
