<%@ Page Title="ልዩ ልዩ ወጪዎች" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="LiyuliyuWochiwoch.aspx.cs" Inherits="ZENNORIA.Registrations.Finances.LiyuliyuWochiwoch" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="LiyuliyuWochiwochContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <asp:RadioButtonList ID="rbxWithdrawalType" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbxwithdrawalType_SelectedIndexChanged1">
                    <asp:ListItem Text="የወጪ ጥያቄ" Value="1" />
                    <asp:ListItem Text="የተፈቀዱ ወጪዎች" Value="2" />
                </asp:RadioButtonList>
            </asp:Panel>
            <asp:Panel ID="Panel2" runat="server" GroupingText="ልዩ ልዩ ወጪዎች">
                <table>
                    <tr><td><asp:Label ID="WithdrawalDate" runat="server" Text="ቀን" /></td>
                        <td><asp:TextBox ID="txtWithdrawalDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="lblWithdrawalReason" runat="server" Text="የወጪው ምክንያት" /></td>
                        <td><telerik:RadComboBox ID="cbxWithdrawingReason" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxWithdrawingReason_SelectedIndexChanged">
                                <Items>
                                    <telerik:RadComboBoxItem Text="ግዢ" Value="1" />
                                    <telerik:RadComboBoxItem Text="ደሞዝ" Value="2" />
                                    <telerik:RadComboBoxItem Text="ጥቅማጥቅም" Value="3" />
                                    <telerik:RadComboBoxItem Text="ሥጦታ/ዕርዳታ" Value="4" />
                                    <telerik:RadComboBoxItem Text="ሌላ" Value="5" />
                                </Items>
                            </telerik:RadComboBox>
                            <asp:TextBox ID="txtWithdrawalReason" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="txtAamount" runat="server" Text="የገንዘብ መጠን (ብር)" /></td>
                        <td><asp:TextBox ID="txtWithdrawAmount" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label7" runat="server" Text="ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtDescription" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblFinanceRequester" runat="server" Text="ጠያቂው" /></td>
                        <td><asp:TextBox ID="txtFinanceRequester" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click1" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click1" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click1" />
                <br />
                <asp:ListBox ID="lbxLiyuLiyuWochhiwochInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxLiyuLiyuWochhiwochInformation_SelectedIndexChanged" />
                <asp:Button ID="btnGenerateLetter" runat="server" Text="የወጪ ደብዳቤ" OnClick="btnGenerateConfirmationLetter_Click" />
                <telerik:RadToolTip ID="ttForReport" runat="server" Title="የወጪ ደብዳቤ">
                    <telerik:ReportViewer ID="rvLetter" runat="server" />
                </telerik:RadToolTip>
            </asp:Panel>
            <asp:Panel ID="Panel3" runat="server">
                <asp:Button ID="btnConfmedTransactions" runat="server" Text="የተፈቀዱ" OnClick="btnConfmedTransactions_Click1" />
                <asp:Button ID="btnWaitingTransactions" runat="server" Text="በመጠባበቅ ላይ" OnClick="btnWaitingTransactions_Click" />
            </asp:Panel>
            <asp:Panel ID="Panel4" runat="server">
                <asp:Label ID="lblNotification" runat="server" />
                <asp:ListBox ID="lbxBossConfrmedWithdrawalRequestsWithdrawalList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblWochiReason" runat="server" Text="የወጪው ምክንያት" /></td>
                        <td><asp:TextBox ID="txtWochiReason" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblAmountCon" runat="server" Text="የገንዘብ መጠን" /></td>
                        <td><asp:TextBox ID="txtAmountCon" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblRequestedDateCon" runat="server" Text="የተጠየቀበት ቀን" /></td>
                        <td><asp:TextBox ID="txtRequestedDateCon" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblFinanceNameCon" runat="server" Text="ጠያቂው" /></td>
                        <td><asp:TextBox ID="txtFinanceNameCon" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblFinanceNoteCon" runat="server" Text="የጠያቂው ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtFinanceNoteCon" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossNameCon" runat="server" Text="የኃላፊው ስም" /></td>
                        <td><asp:TextBox ID="txtBossNameCon" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossCommentCon" runat="server" Text="የኃላፊው አስተያየት" /></td>
                        <td><asp:TextBox ID="txtBossCommentCon" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossDecisonCon" runat="server" Text="የኃላፊው ውሳኔ" /></td>
                        <td><asp:TextBox ID="txtBossDecisionCon" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossConfirmationDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRConfirmationDate" runat="server" Text="የተፈጸመበት ቀን" /></td>
                        <td><asp:TextBox ID="txtHRConfirmationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnUnconfirnedClear" runat="server" Text="አጽዳ" OnClick="btnUnconfirnedClear_Click" />
                <asp:Button ID="btnUnconfirnedConfirm" runat="server" Text="አረጋግጥ" OnClick="btnConfirm_Click" />
                <asp:Button ID="btnCancelRequest" runat="server" Text="ሰርዝ" OnClick="btnCancelRequest_Click" />
                <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="የወጪ ደብዳቤ" OnClick="btnGenerateConfirmationLetter_Click" />
            </asp:Panel>
            <asp:Panel ID="Panel5" runat="server">
                <asp:Label ID="Label2" runat="server" Text="ኃላፊው ያልወሰኑባቸው ወጪዎች" />
                <asp:ListBox ID="lbxBossUnconfirmedWitthdrawalRequests" runat="server" Rows="8" />
                <table>
                    <tr><td><asp:Label ID="Label3" runat="server" Text="የወጪው ምክንያት" /></td>
                        <td><asp:TextBox ID="TextBox2" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label4" runat="server" Text="የገንዘብ መጠን" /></td>
                        <td><asp:TextBox ID="TextBox3" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label5" runat="server" Text="የተጠየቀበት ቀን" /></td>
                        <td><asp:TextBox ID="TextBox4" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label6" runat="server" Text="ጠያቂው" /></td>
                        <td><asp:TextBox ID="TextBox5" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label1" runat="server" Text="ማብራሪያ" /></td>
                        <td><asp:TextBox ID="TextBox6" runat="server" /></td></tr>
                </table>
                <asp:Button ID="Button1" runat="server" Text="ተመለስ" OnClick="Button1_Click" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
