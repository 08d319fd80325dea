<%@ Page Title="የወጪ ክፍያ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="FInanceWithdrawalConfirmation.aspx.cs" Inherits="ZENNORIA.Confirmations.FInanceWithdrawalConfirmation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="FInanceWithdrawalConfirmationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <asp:Button ID="btnConfmedTransactions" runat="server" Text="የተወሰነባቸው" OnClick="btnConfmedTransactions_Click1" />
                <asp:Button ID="btnWaitingTransactions" runat="server" Text="በመጠባበቅ ላይ" OnClick="btnWaitingTransactions_Click" />
            </asp:Panel>
            <asp:Panel ID="Panel2" runat="server" GroupingText="ኃላፊው የወሰኑባቸው ወጪዎች">
                <asp:Label ID="lblNotification" runat="server" /><br />
                <asp:ListBox ID="lbxBossConfrmedWithdrawalRequestsWithdrawalList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxBossConfrmedWithdrawalRequestsWithdrawalList_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblWochiReason" runat="server" Text="የወጪው ምክንያት" /></td>
                        <td><asp:TextBox ID="txtWochiReason" runat="server" />
                            <asp:TextBox ID="TextBox1" runat="server" style="display:none" /></td></tr>
                    <tr><td><asp:Label ID="lblAmount" runat="server" Text="የገንዘብ መጠን" /></td>
                        <td><asp:TextBox ID="txtAmount" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblRequestedDate" runat="server" Text="የተጠየቀበት ቀን" /></td>
                        <td><asp:TextBox ID="txtRequestedDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblFinanceName" runat="server" Text="ጠያቂው" /></td>
                        <td><asp:TextBox ID="txtFinanceName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblFinanceNote" runat="server" Text="የጠያቂው ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtFinanceNote" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossName" runat="server" Text="የኃላፊው ስም" /></td>
                        <td><asp:TextBox ID="txtBossName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossComment" runat="server" Text="የኃላፊው አስተያየት" /></td>
                        <td><asp:TextBox ID="txtBossComment" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossDecison" runat="server" Text="የኃላፊው ውሳኔ" /></td>
                        <td><asp:TextBox ID="txtBossDecision" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossConfirmationDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblFinanceConfirmerName" runat="server" Text="ፈጻሚው" /></td>
                        <td><asp:TextBox ID="txtFinanceConfirmerName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRConfirmationDate" runat="server" Text="የተፈጸመበት ቀን" /></td>
                        <td><asp:TextBox ID="txtHRConfirmationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnUnconfirnedClear" runat="server" Text="አጽዳ" OnClick="btnUnconfirnedClear_Click" />
                <asp:Button ID="btnUnconfirnedConfirm" runat="server" Text="ክፈል" OnClick="btnConfirm_Click" />
                <asp:Button ID="btnCancelRequest" runat="server" Text="ሰርዝ" OnClick="btnCancelRequest_Click" />
                <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="የወጪ ደብዳቤ" Visible="false" OnClick="btnGenerateConfirmationLetter_Click" />
                <telerik:RadToolTip ID="ttForReport" runat="server" Title="የወጪ ደብዳቤ">
                    <telerik:ReportViewer ID="rvLetter" runat="server" />
                </telerik:RadToolTip>
            </asp:Panel>
            <asp:Panel ID="Panel3" runat="server" GroupingText="ኃላፊው ያልወሰኑባቸው ወጪዎች">
                <asp:Label ID="lblWaiting" runat="server" /><br />
                <asp:ListBox ID="lbxBossUnconfirmedWitthdrawalRequests" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxBossUnconfirmedWitthdrawalRequests_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblWochiReasonW" runat="server" Text="የወጪው ምክንያት" /></td>
                        <td><asp:TextBox ID="txtWochiReasonW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblAmountW" runat="server" Text="የገንዘብ መጠን" /></td>
                        <td><asp:TextBox ID="txtAmountW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblRequestedDateW" runat="server" Text="የተጠየቀበት ቀን" /></td>
                        <td><asp:TextBox ID="txtRequestedDateW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblFinanceNameW" runat="server" Text="ጠያቂው" /></td>
                        <td><asp:TextBox ID="txtFinanceNameW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblFinanceNoteW" runat="server" Text="የጠያቂው ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtFinanceNoteW" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnBack" runat="server" Text="ተመለስ" OnClick="Button1_Click" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
