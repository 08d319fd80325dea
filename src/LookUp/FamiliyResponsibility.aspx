<%@ Page Title="የቤተሰብ ዝምድና" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="FamiliyResponsibility.aspx.cs" Inherits="ZENNORIA.LookUp.FamiliyResponsibility" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="FamiliyResponsibilityContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="pnlFamilyResponsibilities" runat="server" GroupingText="የቤተሰብ ዝምድና">
        <table>
            <tr><td><asp:Label ID="ለበለ" runat="server" Text="የዝምድና ስም" /></td>
                <td><asp:TextBox ID="txtGingnunetSim" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblKehinetDescription" runat="server" Text="መግለጫ" /></td>
                <td><asp:TextBox ID="txtBetesebHalafinetDescription" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
        <asp:ListBox ID="lbxBetesebHalafinetoch" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxBetesebHalafinetoch_SelectedIndexChanged" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
