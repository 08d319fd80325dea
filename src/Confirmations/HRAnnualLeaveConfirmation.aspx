<%@ Page Title="የዓመት ፈቃድ አፈጻጸም" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="HRAnnualLeaveConfirmation.aspx.cs" Inherits="ZENNORIA.Confirmations.HRAnnualLeaveConfirmation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="HRAnnualLeaveConfirmationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <asp:Button ID="btnConfmedTransactions" runat="server" Text="የተወሰነባቸው" OnClick="btnConfmedTransactions_Click1" />
                <asp:Button ID="btnWaitingTransactions" runat="server" Text="በመጠባበቅ ላይ" OnClick="btnWaitingTransactions_Click" />
            </asp:Panel>
            <asp:Panel ID="Panel2" runat="server" GroupingText="ኃላፊው የወሰኑባቸው የዓመት ፈቃዶች">
                <asp:Label ID="lblNotification" runat="server" /><br />
                <asp:ListBox ID="lbxBossConfirmedAnnualLeaveList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayName" runat="server" Text="የአገልጋዩ ስም" /></td>
                        <td><asp:TextBox ID="txtAgelgayName" runat="server" />
                            <asp:TextBox ID="txtAgelgayId" runat="server" style="display:none" /></td></tr>
                    <tr><td><asp:Label ID="lblNumberOfAvaliableDays" runat="server" Text="ያለው የፈቃድ ቀን" /></td>
                        <td><asp:TextBox ID="txtCurrentAvailableDayes" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblNumberOfRequesedDays" runat="server" Text="የተጠየቀው ቀን" /></td>
                        <td><asp:TextBox ID="txtNumberOfRequestedDays" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStartingDays" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblReturningDate" runat="server" Text="የሚመለስበት ቀን" /></td>
                        <td><asp:TextBox ID="txtReturningDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblNote" runat="server" Text="ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtNote" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossName" runat="server" Text="የኃላፊው ስም" /></td>
                        <td><asp:TextBox ID="txtBossName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossDecison" runat="server" Text="የኃላፊው ውሳኔ" /></td>
                        <td><asp:TextBox ID="txtBossDecision" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossConfirmationDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossComment" runat="server" Text="የኃላፊው አስተያየት" /></td>
                        <td><asp:TextBox ID="txtBossComment" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRName" runat="server" Text="ፈጻሚው" /></td>
                        <td><asp:TextBox ID="txtHRName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRConfirmationDate" runat="server" Text="የተፈጸመበት ቀን" /></td>
                        <td><asp:TextBox ID="txtHRConfirmationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnUnconfirnedClear" runat="server" Text="አጽዳ" OnClick="btnUnconfirnedClear_Click" />
                <asp:Button ID="btnUnconfirnedConfirm" runat="server" Text="ፈጽም" OnClick="btnConfirm_Click" />
                <asp:Button ID="btnCancelRequest" runat="server" Text="ሰርዝ" Visible="false" OnClick="btnCancelRequest_Click" />
                <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="የዓመት ፈቃድ ደብዳቤ" Visible="false" OnClick="btnGenerateConfirmationLetter_Click" />
                <telerik:RadToolTip ID="ttForReport" runat="server" Title="የዓመት ፈቃድ ደብዳቤ">
                    <telerik:ReportViewer ID="rvAnnualLeaveLetter" runat="server" />
                </telerik:RadToolTip>
            </asp:Panel>
            <asp:Panel ID="Panel3" runat="server" GroupingText="ኃላፊው ያልወሰኑባቸው የዓመት ፈቃዶች">
                <asp:Label ID="lblWaitingList" runat="server" /><br />
                <asp:ListBox ID="lbxBossUnconfirmedAnualLeaveList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxBossUnconfirmedEdgetZiwuwuwrListBox_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayNameW" runat="server" Text="የአገልጋዩ ስም" /></td>
                        <td><asp:TextBox ID="txtAgelgayNameW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblCurrentAvailableNumberOfDaysW" runat="server" Text="ያለው የፈቃድ ቀን" /></td>
                        <td><asp:TextBox ID="txtCurrentAvalableNumberOfDaysW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblNumberOfRequestdDaysW" runat="server" Text="የተጠየቀው ቀን" /></td>
                        <td><asp:TextBox ID="txtNumberOfRequestedDaysW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStartingDateW" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartingDateW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblReturningDateW" runat="server" Text="የሚመለስበት ቀን" /></td>
                        <td><asp:TextBox ID="txtReturningDateW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblNoteW" runat="server" Text="ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtNoteW" runat="server" /></td></tr>
                </table>
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
