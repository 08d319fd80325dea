<%@ Page Title="የውክልና አፈጻጸም" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="HRWukilinaConfirmation.aspx.cs" Inherits="ZENNORIA.Confirmations.HRWukilinaConfirmation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="HRWukilinaConfirmationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <asp:Button ID="btnConfmedTransactions" runat="server" Text="የተወሰነባቸው" OnClick="btnConfmedTransactions_Click1" />
                <asp:Button ID="btnWaitingTransactions" runat="server" Text="በመጠባበቅ ላይ" OnClick="btnWaitingTransactions_Click" />
            </asp:Panel>
            <asp:Panel ID="Panel2" runat="server" GroupingText="ኃላፊው የወሰኑባቸው ውክልናዎች">
                <asp:Label ID="lblNotification" runat="server" /><br />
                <asp:ListBox ID="lbxHRConfirmedWukilinaList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayName" runat="server" Text="ወካዩ አገልጋይ" /></td>
                        <td><asp:TextBox ID="txtAgelgayName" runat="server" />
                            <asp:TextBox ID="txtId" runat="server" style="display:none" /></td></tr>
                    <tr><td><asp:Label ID="lblWokayName" runat="server" Text="ተወካዩ" /></td>
                        <td><asp:TextBox ID="txtWokayName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="blSiraZerf" runat="server" Text="የአገልግሎት ዘርፍ" /></td>
                        <td><asp:TextBox ID="txtAgelglotZerf" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblReason" runat="server" Text="የውክልናው ምክንያት" /></td>
                        <td><asp:TextBox ID="txtWukilinaReason" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStartDate" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtSartDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblEndDate" runat="server" Text="የሚያበቃበት ቀን" /></td>
                        <td><asp:TextBox ID="txtEndDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRComment" runat="server" Text="የሰው ሀብት ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtHRComment" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossName" runat="server" Text="የኃላፊው ስም" /></td>
                        <td><asp:TextBox ID="txtBossName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossDecition" runat="server" Text="የኃላፊው ውሳኔ" /></td>
                        <td><asp:TextBox ID="txtBossDecision" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossComment" runat="server" Text="የኃላፊው አስተያየት" /></td>
                        <td><asp:TextBox ID="txtBossComment" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossConfirmationDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRConfimedName" runat="server" Text="ፈጻሚው" /></td>
                        <td><asp:TextBox ID="txtHRConfimedName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRConfirmationDate" runat="server" Text="የተፈጸመበት ቀን" /></td>
                        <td><asp:TextBox ID="txtHRConfirmationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnUnconfirnedClear" runat="server" Text="አጽዳ" OnClick="btnUnconfirnedClear_Click" />
                <asp:Button ID="btnUnconfirnedConfirm" runat="server" Text="ፈጽም" OnClick="btnConfirm_Click" />
                <asp:Button ID="btnCancelRequest" runat="server" Text="ሰርዝ" OnClick="btnCancelRequest_Click" />
                <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="የውክልና ደብዳቤ" OnClick="btnUnconfirnedClear_Click" />
                <telerik:RadToolTip ID="ttForReport" runat="server" Title="የውክልና ደብዳቤ">
                    <telerik:ReportViewer ID="rvRepresentationLetter" runat="server" />
                </telerik:RadToolTip>
            </asp:Panel>
            <asp:Panel ID="Panel3" runat="server" GroupingText="ኃላፊው ያልወሰኑባቸው ውክልናዎች">
                <asp:Label ID="lblWaitingList" runat="server" /><br />
                <asp:ListBox ID="lbxBossUnconfirmedAnualLeaveList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxBossUnconfirmedEdgetZiwuwuwrListBox_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayNameW" runat="server" Text="ወካዩ አገልጋይ" /></td>
                        <td><asp:TextBox ID="txtAgelgayNameW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblWokayNameW" runat="server" Text="ተወካዩ" /></td>
                        <td><asp:TextBox ID="txtWokayNameW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblYesiraZerfW" runat="server" Text="የአገልግሎት ዘርፍ" /></td>
                        <td><asp:TextBox ID="txtAgelglotZerfW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblWukilnaReasonW" runat="server" Text="የውክልናው ምክንያት" /></td>
                        <td><asp:TextBox ID="txtWukilnaReasonW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStartDateW" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartDateW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblEndDateW" runat="server" Text="የሚያበቃበት ቀን" /></td>
                        <td><asp:TextBox ID="txtEndDateW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRCommentW" runat="server" Text="የሰው ሀብት ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtHRCommentW" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnTurnBack" runat="server" Text="ተመለስ" OnClick="btnTurnBack_Click" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
