<%@ Page Title="እድገትና ዝውውር ማስፈጸሚያ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="HRedgetZiwuwuwrConfirmation.aspx.cs" Inherits="ZENNORIA.Confirmations.HREdgetZiwuwuwrConfirmation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="HREdgetZiwuwuwrConfirmationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <asp:Button ID="btnConfmedTransactions" runat="server" Text="ኃላፊው የወሰኑባቸው" OnClick="btnConfmedTransactions_Click1" />
                <asp:Button ID="btnWaitingTransactions" runat="server" Text="በመጠባበቅ ላይ" OnClick="btnWaitingTransactions_Click" />
            </asp:Panel>
            <asp:Panel ID="Panel2" runat="server" GroupingText="ኃላፊው የወሰኑባቸው እድገቶችና ዝውውሮች">
                <asp:Label ID="lblUnconfirmedNotification" runat="server" /><br />
                <asp:ListBox ID="lbxHRUnconfirmedEdgetZiwuwuwrList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayName" runat="server" Text="የአገልጋዩ ስም" /></td>
                        <td><asp:TextBox ID="txtAgelgayFullName" runat="server" />
                            <asp:TextBox ID="txtAgelgayId" runat="server" style="display:none" /></td></tr>
                    <tr><td><asp:Label ID="lblChangeType" runat="server" Text="የለውጡ ዓይነት" /></td>
                        <td><asp:TextBox ID="txtChangeType" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblCurrentSiraZerf" runat="server" Text="አሁን ያለበት የሥራ ዘርፍ" /></td>
                        <td><asp:TextBox ID="txtCurrentSiraZerf" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblNewSiraZerf" runat="server" Text="አዲሱ የሥራ ዘርፍ" /></td>
                        <td><asp:TextBox ID="txtNextSiraZerf" runat="server" />
                            <asp:TextBox ID="txtNextSiraZerfId" runat="server" style="display:none" /></td></tr>
                    <tr><td><asp:Label ID="lblChangeReason" runat="server" Text="የለውጡ ምክንያት" /></td>
                        <td><asp:TextBox ID="txtReasonForChange" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblCurrentSalary" runat="server" Text="አሁን ያለው ደመወዝ" /></td>
                        <td><asp:TextBox ID="txtCurrentSalary" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblNewSalary" runat="server" Text="አዲሱ ደመወዝ" /></td>
                        <td><asp:TextBox ID="txtNewSalary" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblNote" runat="server" Text="ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtNote" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStartingDate" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartingDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossName" runat="server" Text="የኃላፊው ስም" /></td>
                        <td><asp:TextBox ID="txtBossName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossDecition" runat="server" Text="የኃላፊው ውሳኔ" /></td>
                        <td><asp:TextBox ID="txtBossDecision" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossDecisionDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossComment" runat="server" Text="የኃላፊው አስተያየት" /></td>
                        <td><asp:TextBox ID="txtBossComment" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRConfirmedName" runat="server" Text="ፈጻሚው" /></td>
                        <td><asp:TextBox ID="txtHRConfirmationName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblDate" runat="server" Text="የተፈጸመበት ቀን" /></td>
                        <td><asp:TextBox ID="txtDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnUnconfirnedClear" runat="server" Text="አጽዳ" OnClick="btnUnconfirnedClear_Click" />
                <asp:Button ID="btnUnconfirnedConfirm" runat="server" Text="ፈጽም" OnClick="btnConfirm_Click" />
                <asp:Button ID="btnCancelRequest" runat="server" Text="ሰርዝ" OnClick="btnCancelRequest_Click" />
                <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="የእድገትና ዝውውር ደብዳቤ" Visible="false" OnClick="btnGenerateConfirmationLetter_Click" />
                <telerik:RadToolTip ID="ttForReport" runat="server" Title="የእድገትና ዝውውር ደብዳቤ">
                    <telerik:ReportViewer ID="rvEdgetZiwuwueLetter" runat="server" />
                </telerik:RadToolTip>
            </asp:Panel>
            <asp:Panel ID="Panel3" runat="server" GroupingText="ኃላፊው ያልወሰኑባቸው እድገቶችና ዝውውሮች">
                <asp:Label ID="lblWaitingList" runat="server" /><br />
                <asp:ListBox ID="lbxBossUnconfirmedEdgetZiwuwuwrListBox" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxBossUnconfirmedEdgetZiwuwuwrListBox_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayNameW" runat="server" Text="የአገልጋዩ ስም" /></td>
                        <td><asp:TextBox ID="txtCustomerNameW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblChangeTypeW" runat="server" Text="የለውጡ ዓይነት" /></td>
                        <td><asp:TextBox ID="txtChangeTypeW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblCurrentSiraZerfW" runat="server" Text="አሁን ያለበት የሥራ ዘርፍ" /></td>
                        <td><asp:TextBox ID="txtCUrrentSiraZerfW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblNewSiraZerfW" runat="server" Text="አዲሱ የሥራ ዘርፍ" /></td>
                        <td><asp:TextBox ID="txtNextSiraZerfW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblChangereasonW" runat="server" Text="የለውጡ ምክንያት" /></td>
                        <td><asp:TextBox ID="txtChanggeReasonW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblCurrentSalaryW" runat="server" Text="አሁን ያለው ደመወዝ" /></td>
                        <td><asp:TextBox ID="txtCurrentSalaryW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblNewSalaryW" runat="server" Text="አዲሱ ደመወዝ" /></td>
                        <td><asp:TextBox ID="txtNewSalaryW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblNoteW" runat="server" Text="ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtNoteW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStartingDateW" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartDateW" runat="server" /></td></tr>
                </table>
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
