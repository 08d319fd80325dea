<%@ Page Title="ስንብት፣ እገዳ፣ ጡረታና ሞት ማስፈጸሚያ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="HRSinbetEgedaTuretaMotConfirmation.aspx.cs" Inherits="ZENNORIA.Confirmations.HRSinbetEgedaTuretaMotConfirmation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="HRSinbetEgedaTuretaMotConfirmationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <asp:Button ID="btnConfmedTransactions" runat="server" Text="ኃላፊው የወሰኑባቸው" OnClick="btnConfmedTransactions_Click1" />
                <asp:Button ID="btnWaitingTransactions" runat="server" Text="በመጠባበቅ ላይ" OnClick="btnWaitingTransactions_Click" />
            </asp:Panel>
            <asp:Panel ID="Panel2" runat="server" GroupingText="ኃላፊው የወሰኑባቸው ስንብት፣ እገዳ፣ ጡረታና ሞት">
                <asp:Label ID="lblNotification" runat="server" /><br />
                <asp:ListBox ID="lbxBossConfirmedSMETList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxBossConfirmedAnnualLeaveList_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayName" runat="server" Text="የአገልጋዩ ስም" /></td>
                        <td><asp:TextBox ID="txtAgelgayName" runat="server" />
                            <asp:TextBox ID="txtSMETId" runat="server" style="display:none" />
                            <asp:TextBox ID="txtAgelgayId" runat="server" style="display:none" /></td></tr>
                    <tr><td><asp:Label ID="lblType" runat="server" Text="ዓይነት" /></td>
                        <td><asp:TextBox ID="txtType" runat="server" />
                            <asp:TextBox ID="txtTypeId" runat="server" style="display:none" /></td></tr>
                    <tr><td><asp:Label ID="lblReason" runat="server" Text="ምክንያት" /></td>
                        <td><asp:TextBox ID="txtReason" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStartDate" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblReturningDate" runat="server" Text="የሚያበቃበት ቀን" /></td>
                        <td><asp:TextBox ID="txtReturningDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRBote" runat="server" Text="የሰው ኃይል ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtHRNote" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblRequestedDate" runat="server" Text="የተጠየቀበት ቀን" /></td>
                        <td><asp:TextBox ID="txtRequesDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossName" runat="server" Text="የኃላፊው ስም" /></td>
                        <td><asp:TextBox ID="txtBossName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossComment" runat="server" Text="የኃላፊው አስተያየት" /></td>
                        <td><asp:TextBox ID="txtBossCOmment" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossDecition" runat="server" Text="የኃላፊው ውሳኔ" /></td>
                        <td><asp:TextBox ID="txtBossDecition" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossConfirmationDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRConfirmationName" runat="server" Text="ፈጻሚው" /></td>
                        <td><asp:TextBox ID="txtHRConfirmationName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRConfirmationDate" runat="server" Text="የተፈጸመበት ቀን" /></td>
                        <td><asp:TextBox ID="txtHRConfirmationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnUnconfirnedConfirm" runat="server" Text="ፈጽም" OnClick="btnConfirm_Click" />
                <asp:Button ID="btnCancelRequest" runat="server" Text="ሰርዝ" Visible="false" OnClick="btnCancelRequest_Click" />
                <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="ደብዳቤ" Visible="false" OnClick="btnGenerateConfirmationLetter_Click" />
                <telerik:RadToolTip ID="ttForReport" runat="server" Title="ደብዳቤ">
                    <telerik:ReportViewer ID="rvSMETForLetter" runat="server" />
                </telerik:RadToolTip>
            </asp:Panel>
            <asp:Panel ID="Panel3" runat="server" GroupingText="ኃላፊው ያልወሰኑባቸው ስንብት፣ እገዳ፣ ጡረታና ሞት">
                <asp:Label ID="lblWaitingList" runat="server" /><br />
                <asp:ListBox ID="lbxBossUnconfirmedSMETList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxBossUnconfirmedEdgetZiwuwuwrListBox_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayNameW" runat="server" Text="የአገልጋዩ ስም" /></td>
                        <td><asp:TextBox ID="txtAgelgayNameW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblTypeW" runat="server" Text="ዓይነት" /></td>
                        <td><asp:TextBox ID="txtTypeW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblReasonW" runat="server" Text="ምክንያት" /></td>
                        <td><asp:TextBox ID="txtReasonW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStartingDateW" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartingDateW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblReturningDateW" runat="server" Text="የሚያበቃበት ቀን" /></td>
                        <td><asp:TextBox ID="txtReturningDateW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRNoteW" runat="server" Text="የሰው ኃይል ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtHRNOteW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblRequestingDateW" runat="server" Text="የተጠየቀበት ቀን" /></td>
                        <td><asp:TextBox ID="txtRequestingDateW" runat="server" /></td></tr>
                </table>
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
            <telerik:RadNotification ID="RadNotification2" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
