<%@ Page Title="የዓመት ፈቃድ ማመንጫ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AssetTransactions.aspx.cs" Inherits="ZENNORIA.AoutoSystems.AssetTransactions" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="GeneratorContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="pnlAnnualleave" runat="server">
        <table>
            <tr><td><asp:Label ID="Label7" runat="server" Text="ዓ.ም" /></td>
                <td><telerik:RadComboBox ID="cbxYears" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label4" runat="server" Text="ያመነጨው" /></td>
                <td><asp:TextBox ID="txtName" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label8" runat="server" Text="መግለጫ" /></td>
                <td><asp:TextBox ID="txtNote" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnCalculate" runat="server" Text="አስላ" OnClick="btnCalculate_Click" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
