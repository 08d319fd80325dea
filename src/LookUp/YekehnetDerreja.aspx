<%@ Page Title="የክህነት ደረጃ" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="YekehnetDerreja.aspx.cs" Inherits="ZENNORIA.LookUp.YekehinetDerreja" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="YekehnetDerrejaContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="pnlYekehinetDereja" runat="server" GroupingText="የክህነት ደረጃ">
        <table>
            <tr><td><asp:Label ID="ለበለ" runat="server" Text="የክህነት ደረጃ" /></td>
                <td><asp:TextBox ID="txtYekihinetDereja" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblKehinetDescription" runat="server" Text="መግለጫ" /></td>
                <td><asp:TextBox ID="txtDescription" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
        <asp:ListBox ID="lbxKeinetDereja" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxKeinetDereja_SelectedIndexChanged" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
