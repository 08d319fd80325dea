<%@ Page Title="የተመለሰ ንብረት" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="ReturningAsset.aspx.cs" Inherits="ZENNORIA.Confirmations.ReturningAsset" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="ReturningAssetContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel2" runat="server" GroupingText="ያልተመለሱ የውሰትና የኪራይ ንብረቶች">
                <asp:Label ID="lblUnconfirmedNotification" runat="server" /><br />
                <asp:ListBox ID="lbxBorrowedAndRentedList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxBorrowedAndRentedList_SelectedIndexChanged" />
                <asp:Button ID="btnDeadlinePassedTransactions" runat="server" Text="ጊዜያቸው ያለፈ" OnClick="btnDeadlinePassedTransactions_Click" /><br />
                <asp:Label ID="lblDeadLineNotification" runat="server" /><br />
                <asp:ListBox ID="lbxDeadlinePassedBorrowedAndRentedList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxDeadlinePassedBorrowedAndRentedList_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblUnconfirnedCustomerFulName" runat="server" Text="ሙሉ ስም" /></td>
                        <td><asp:TextBox ID="txtUnconfirnedCustomerName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblUnconfirnedTrnasctionType" runat="server" Text="የእንቅስቃሴው አይነት" /></td>
                        <td><asp:TextBox ID="txtUnconfirnedTransactionType" runat="server" />
                            <asp:TextBox ID="txtTransactonId" runat="server" style="display:none" /></td></tr>
                    <tr><td><asp:Label ID="lblUnconfirnedQuseType" runat="server" Text="የንብረቱ አይነት" /></td>
                        <td><asp:TextBox ID="txtUnconfirnedQuseType" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblUnconfirnedQuseName" runat="server" Text="የንብረቱ ስም" /></td>
                        <td><asp:TextBox ID="txtUnconfirnedQuseName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblUnconfirnedRequestedDate" runat="server" Text="የተጠየቀበት ቀን" /></td>
                        <td><asp:TextBox ID="txtUnconfirnedRequestedDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblUnconfirnedQuseCode" runat="server" Text="የንብረቱ መለያ ቁጥር" /></td>
                        <td><asp:TextBox ID="txtUnconfirnedQuseCode" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblUnconfirmedStartDate" runat="server" Text="የተሰጠበት ቀን" /></td>
                        <td><asp:TextBox ID="txtUnconfirnedStartDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblUnconfirnedRetutningDate" runat="server" Text="የሚመለስበት ቀን" /></td>
                        <td><asp:TextBox ID="txtUnconfirnedReturningDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossConfirmationDate" runat="server" Text="ኃላፊው የፈቀዱበት ቀን" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblFinanceCOnfirmationDate" runat="server" Text="የተከፈለበት ቀን" /></td>
                        <td><asp:TextBox ID="txtFinanceConfirmationDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblUnconfirnedQuseQuantity" runat="server" Text="የተወሰደው ብዛት" /></td>
                        <td><asp:TextBox ID="txtUnconfirnedQuseQuantity" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblUnconfinNumberOfDays" runat="server" Text="የቀናት ብዛት" /></td>
                        <td><asp:TextBox ID="txtUnconfirnedNumberOfDays" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lbltNumberOfReturnedQuantities" runat="server" Text="የተመለሰው ብዛት" /></td>
                        <td><asp:TextBox ID="txtNumberOfReturnedQuantities" runat="server" AutoPostBack="true" OnTextChanged="txtNumberOfReturnedQuantities_TextChanged" /></td></tr>
                    <tr><td><asp:Label ID="lblNumberOfRemainingQuantities" runat="server" Text="ያልተመለሰው ብዛት" /></td>
                        <td><asp:TextBox ID="txtNumberOfRemainingQuantities" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblComment" runat="server" Text="አስተያየት" /></td>
                        <td><asp:TextBox ID="txtComment" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblSkReturnerName" runat="server" Text="ተረካቢው" /></td>
                        <td><asp:TextBox ID="txtSkReturnerName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblReturnigDate" runat="server" Text="የተመለሰበት ቀን" /></td>
                        <td><asp:TextBox ID="txtReturnigDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSaveReturns" runat="server" Text="መዝግብ" OnClick="btnUnconfirnedConfirm_Click" />
                <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="የመመለሻ ደብዳቤ" OnClick="btnGenerateConfirmationLetter_Click" />
                <telerik:ReportViewer ID="rvReturnConirmationLeter" runat="server" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
