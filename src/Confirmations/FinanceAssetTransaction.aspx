<%@ Page Title="የንብረት እንቅስቃሴ ክፍያ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="FinanceAssetTransaction.aspx.cs" Inherits="ZENNORIA.Confirmations.FinanceAssetTransaction" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="FinanceAssetTransactionContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Label ID="lblNotification" runat="server" /><br />
    <asp:ListBox ID="lbxFinanceUnconfirmedInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
    <table>
        <tr><td><asp:Label ID="lblCustomerFulName" runat="server" Text="ሙሉ ስም" /></td>
            <td><asp:TextBox ID="txtCustomerName" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblTrnasctionType" runat="server" Text="የእንቅስቃሴው አይነት" /></td>
            <td><asp:TextBox ID="txtTransactionType" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblQuseType" runat="server" Text="የንብረቱ አይነት" /></td>
            <td><asp:TextBox ID="txtQuseType" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblQuseName" runat="server" Text="የንብረቱ ስም" /></td>
            <td><asp:TextBox ID="txtQuseName" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblQuseQuantity" runat="server" Text="ብዛት" /></td>
            <td><asp:TextBox ID="txtQuseQuantity" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblRequestedDate" runat="server" Text="የተጠየቀበት ቀን" /></td>
            <td><asp:TextBox ID="txtRequestedDate" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblStartDate" runat="server" Text="መጀመርያ ቀን፡ " /></td>
            <td><asp:TextBox ID="txtStartDate" runat="server" placeholder="ሚያዝያ 12, 2017" /></td></tr>
        <tr><td><asp:Label ID="lblRetutningDate" runat="server" Text="የሚመለስበት ቀን" /></td>
            <td><asp:TextBox ID="txtReturningDate" runat="server" placeholder="ሚያዝያ 12, 2017" /></td></tr>
        <tr><td><asp:Label ID="lblNoOfDays" runat="server" Text="የቀናት ብዛት" /></td>
            <td><asp:TextBox ID="txtNumberOfDays" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblBossDecision" runat="server" Text="የኃላፊው ውሳኔ" /></td>
            <td><asp:TextBox ID="txtBossDecision" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblDailyRentPrice" runat="server" Text="የቀን ኪራይ" /></td>
            <td><asp:TextBox ID="txtDailyRentPrice" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblMonthlyRentPrice" runat="server" Text="የወር ኪራይ" /></td>
            <td><asp:TextBox ID="txtMonthlyRentPrice" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblSallingPrice" runat="server" Text="የመሸጫ ዋጋ" /></td>
            <td><asp:TextBox ID="txtSallingPrice" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblTotalPrice" runat="server" Text="ጠቅላላ ዋጋ" /></td>
            <td><asp:TextBox ID="txtTotalPrice1" runat="server" AutoPostBack="true" OnTextChanged="txtTotalPrice" /></td></tr>
        <tr><td><asp:Label ID="lblFinanceComment" runat="server" Text="የፋይናንስ አስተያየት" /></td>
            <td><asp:TextBox ID="txtFinanceComment" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblFainanceName" runat="server" Text="ፋይናንስ" /></td>
            <td><asp:TextBox ID="txtFinanceName" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblPayemetDate" runat="server" Text="የተከፈለበት ቀን" /></td>
            <td><asp:TextBox ID="txtPayementDate" runat="server" placeholder="ሚያዝያ 12, 2017" /></td></tr>
    </table>
    <asp:RadioButtonList ID="rbxConfirmationType" runat="server" RepeatDirection="Horizontal">
        <asp:ListItem Text="ተከፍሏል" Value="1" />
        <asp:ListItem Text="አልተከፈለም" Value="0" />
    </asp:RadioButtonList>
    <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
    <asp:Button ID="btnConfirm" runat="server" Text="አረጋግጥ" OnClick="btnConfirm_Click" />
    <asp:Button ID="btnKifyaDeresegn" runat="server" Text="የክፍያ ደረሰኝ" OnClick="btnKifyaDeresegn_Click" />
    <telerik:ReportViewer ID="rvKifyaDeresegn" runat="server" />
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
