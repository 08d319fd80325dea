<%@ Page Title="የቅጥር አፈጻጸም" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="HRRecurimentConfirmation.aspx.cs" Inherits="ZENNORIA.Confirmations.HRRecurimentConfirmation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="HRRecurimentConfirmationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <asp:Button ID="btnConfmedTransactions" runat="server" Text="የተወሰነባቸው" OnClick="btnConfmedTransactions_Click1" />
                <asp:Button ID="btnWaitingTransactions" runat="server" Text="በመጠባበቅ ላይ" OnClick="btnWaitingTransactions_Click" />
            </asp:Panel>
            <asp:Panel ID="Panel2" runat="server" GroupingText="ኃላፊው የወሰኑባቸው ቅጥሮች">
                <asp:Label ID="lblNotification" runat="server" /><br />
                <asp:ListBox ID="lbxHRUnconfirmedRecurimentList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxHRUnConfirmedTransactions_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayName" runat="server" Text="የአገልጋዩ ስም" /></td>
                        <td><asp:TextBox ID="txtAgelgayName" runat="server" />
                            <asp:TextBox ID="txtForId" runat="server" style="display:none" /></td></tr>
                    <tr><td><asp:Label ID="lblGender" runat="server" Text="ጾታ" /></td>
                        <td><asp:TextBox ID="txtGender" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblAge" runat="server" Text="ዕድሜ" /></td>
                        <td><asp:TextBox ID="txtAge" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblSiraZerf" runat="server" Text="የሥራ ዘርፍ" /></td>
                        <td><asp:TextBox ID="txtSiraZerf" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblSalary" runat="server" Text="ደመወዝ" /></td>
                        <td><asp:TextBox ID="txtSalary" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblApplicationDate" runat="server" Text="የቅጥር ቀን" /></td>
                        <td><asp:TextBox ID="txtApplicationDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRNote" runat="server" Text="የሰው ሀብት ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtHRNote" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossComment" runat="server" Text="የኃላፊው አስተያየት" /></td>
                        <td><asp:TextBox ID="txtBossComment" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossConfirmationDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossName" runat="server" Text="የኃላፊው ስም" /></td>
                        <td><asp:TextBox ID="txtBossName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossConfirmationTYpe" runat="server" Text="የኃላፊው ውሳኔ" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationType" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRName" runat="server" Text="ፈጻሚው" /></td>
                        <td><asp:TextBox ID="txtHRName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblDate" runat="server" Text="የተፈጸመበት ቀን" /></td>
                        <td><asp:TextBox ID="txtHRConfirmationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image7" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnUnconfirnedConfirm" runat="server" Text="ፈጽም" OnClick="btnConfirm_Click" />
                <asp:Button ID="btnCancelRequest" runat="server" Text="ሰርዝ" Visible="false" OnClick="btnCancelRequest_Click" />
                <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="የቅጥር ደብዳቤ" Visible="false" OnClick="btnGenerateConfirmationLetter_Click" />
                <telerik:RadToolTip ID="ttForReport" runat="server" Title="የቅጥር ደብዳቤ">
                    <telerik:ReportViewer ID="rvRecurementLetter" runat="server" />
                </telerik:RadToolTip>
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
            <asp:Panel ID="Panel3" runat="server" GroupingText="ኃላፊው ያልወሰኑባቸው ቅጥሮች">
                <asp:Label ID="lblWaitning" runat="server" /><br />
                <asp:ListBox ID="lbxBossUnconfirmedList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayNameW" runat="server" Text="የአገልጋዩ ስም" /></td>
                        <td><asp:TextBox ID="txtAgelgayNameW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblGenderW" runat="server" Text="ጾታ" /></td>
                        <td><asp:TextBox ID="txtGenderW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblAgeW" runat="server" Text="ዕድሜ" /></td>
                        <td><asp:TextBox ID="txtAgeW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblSiraZerfW" runat="server" Text="የሥራ ዘርፍ" /></td>
                        <td><asp:TextBox ID="txtSiraZerfW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblSalaryW" runat="server" Text="ደመወዝ" /></td>
                        <td><asp:TextBox ID="txtSalaryW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblApplicationDateW" runat="server" Text="የቅጥር ቀን" /></td>
                        <td><asp:TextBox ID="txtApplicationDateW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRNoteW" runat="server" Text="የሰው ሀብት ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtHRNoteW" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnBack" runat="server" Text="ተመለስ" OnClick="btnBack_Click" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification2" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
