<%@ Page Title="ከዓመት ፈቃድ መመለስ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AnnualLeaveReturn.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.AnnualLeaveReturn" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="ReturnContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel2" runat="server">
                <asp:Label ID="lblNotification" runat="server" />
                <asp:ListBox ID="lbxOnAnnualLeaveList" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
                <asp:Button ID="btnGotDeadLineAnnualLeaves" runat="server" Text="ጊዜያቸው ያለፈ" OnClick="btnGotDeadLineAnnualLeaves_Click" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayName" runat="server" Text="የአገልጋይ ስም" /></td><td><asp:TextBox ID="txtAgelgayName" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblNumberOfRequestdDaysW0" runat="server" Text="የተጠየቀ ቀን ብዛት" /></td><td><asp:TextBox ID="txtNumberOfRequestedDays" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblLeavingDate" runat="server" Text="የወጣበት ቀን" /></td><td><asp:TextBox ID="txtLeavingDate" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblReturningDate" runat="server" Text="የሚመለስበት ቀን" /></td><td><asp:TextBox ID="txtReturnigDate" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblNote" runat="server" Text="መግለጫ" /></td><td><asp:TextBox ID="txtNote" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblBossDecison" runat="server" Text="የኃላፊ ውሳኔ" /></td><td><asp:TextBox ID="txtBossDecision" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblBossConfirmationDate" runat="server" Text="የኃላፊ ውሳኔ ቀን" /></td><td><asp:TextBox ID="txtBossConfirmationDate" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblBossComment" runat="server" Text="የኃላፊ አስተያየት" /></td><td><asp:TextBox ID="txtBossComment" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblAnnualLeaveConfirmationDate" runat="server" Text="ፈቃዱ የተፈጸመበት ቀን" /></td><td><asp:TextBox ID="txtAnnualLeaveCcnfirmationDate" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblRetrnedDate" runat="server" Text="የተመለሰበት ቀን" /></td>
                        <td><asp:TextBox ID="txtCurrentReturningDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnClose" runat="server" Text="ዝጋ" OnClick="btnClose_Click" />
                <asp:Button ID="btnUnconfirnedConfirm" runat="server" Text="መመለሱን አረጋግጥ" OnClick="btnConfirm_Click" />
            </asp:Panel>
            <asp:Panel ID="Panel3" runat="server">
                <asp:Label ID="lblWaitingList" runat="server" />
                <asp:ListBox ID="lbxAnualLeaveReturningDeadLinaPassedList" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxAnualLeaveReturningDeadLinaPassedList_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayNameW" runat="server" Text="የአገልጋይ ስም" /></td><td><asp:TextBox ID="txtAgelgayNameW" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="blPhoneNumber" runat="server" Text="ስልክ" /></td><td><asp:TextBox ID="txtPhoneNumber" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblNumberOfRequestdDays" runat="server" Text="የተጠየቀ ቀን ብዛት" /></td><td><asp:TextBox ID="txtNumberOfRequestedDaysW" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblHRNoteW" runat="server" Text="መግለጫ" /></td><td><asp:TextBox ID="txtHRNoteW" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblLeavingDateW" runat="server" Text="የወጣበት ቀን" /></td><td><asp:TextBox ID="txtLeavingDateW" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblReturningDateW" runat="server" Text="የሚመለስበት ቀን" /></td><td><asp:TextBox ID="txtReturnigDateW" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblBossDecisonW" runat="server" Text="የኃላፊ ውሳኔ" /></td><td><asp:TextBox ID="txtBossDecisionW" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblBossConfirmationDateW" runat="server" Text="የኃላፊ ውሳኔ ቀን" /></td><td><asp:TextBox ID="txtBossConfirmationDateW" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblBossCommentW" runat="server" Text="የኃላፊ አስተያየት" /></td><td><asp:TextBox ID="txtBossCommentW" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="lblYasaleftYeqenBizat" runat="server" Text="ያለፉት ቀኖች ብዛት" /></td><td><asp:TextBox ID="txtYasalefutYeqenBizat" runat="server" ReadOnly="true" /></td></tr>
                </table>
                <asp:Button ID="btnCloseW" runat="server" Text="ዝጋ" OnClick="btnCloseW_Click" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
