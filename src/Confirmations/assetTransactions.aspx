<%@ Page Title="የንብረት እንቅስቃሴ ማረጋገጫ" Language="C#" MasterPageFile="~/ResponsibleConfirmationa.master" AutoEventWireup="true" CodeBehind="assetTransactions.aspx.cs" Inherits="ZENNORIA.Confirmations.AssetTransactions" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="AssetTransactionsContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server" GroupingText="ያልተረጋገጡ የንብረት እንቅስቃሴዎች">
                <asp:Label ID="lblNotification" runat="server" /><br />
                <asp:ListBox ID="lbxBossUnconfirmedInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblCustomerFulName" runat="server" Text="ሙሉ ስም" /></td>
                        <td><asp:TextBox ID="txtCustomerName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblTrnasctionType" runat="server" Text="የእንቅስቃሴው አይነት" /></td>
                        <td><asp:TextBox ID="txtTransactionType" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblQuseType" runat="server" Text="የንብረቱ አይነት" /></td>
                        <td><asp:TextBox ID="txtQuseType" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblQuseName" runat="server" Text="የንብረቱ ስም" /></td>
                        <td><asp:TextBox ID="txtQuseName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblRequestedDate" runat="server" Text="የተጠየቀበት ቀን" /></td>
                        <td><asp:TextBox ID="txtRequestedDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblQuseCode" runat="server" Text="የንብረቱ መለያ ቁጥር" /></td>
                        <td><asp:TextBox ID="txtQuseCode" runat="server" OnTextChanged="txtQuseCode_TextChanged" /></td></tr>
                    <tr><td><asp:Label ID="lblCurrentAmount" runat="server" Text="ያለው ብዛት" /></td>
                        <td><asp:TextBox ID="txtCurrentAmount" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblRequestedQuantity" runat="server" Text="የተጠየቀው ብዛት" /></td>
                        <td><asp:TextBox ID="txtRequestedQuantity" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStartDate" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblRetutningDate" runat="server" Text="የሚመለስበት ቀን" /></td>
                        <td><asp:TextBox ID="txtReturningDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblNoOfDays" runat="server" Text="የቀናት ብዛት" /></td>
                        <td><asp:TextBox ID="txtNumberOfDays" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossName" runat="server" Text="የኃላፊው ስም" /></td>
                        <td><asp:TextBox ID="txtBossName" runat="server" OnTextChanged="txtBossName_TextChanged" /></td></tr>
                    <tr><td><asp:Label ID="lblComment" runat="server" Text="የኃላፊው አስተያየት" /></td>
                        <td><asp:TextBox ID="txtComment" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblConfirmationDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtConfirmationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:RadioButtonList ID="rbxConfirmationType" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Text="ተፈቅዷል" Value="1" />
                    <asp:ListItem Text="አልተፈቀደም" Value="0" />
                </asp:RadioButtonList>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnConfirm" runat="server" Text="አረጋግጥ" OnClick="btnConfirm_Click" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
