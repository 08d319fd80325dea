<%@ Page Title="ከእገዳ መመለስ (የሰው ሀብት)" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="Egeda_Return_for_HR.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.Egeda_Return_For_HR" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="EgedaReturnForHRContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel2" runat="server" GroupingText="እገዳ ላይ ያሉ አባላት">
                <asp:Label ID="lblNotification" runat="server" />
                <br />
                <asp:ListBox ID="lbxOnSuspensionList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxOnSuspensionList_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayName" runat="server" Text="የአገልጋይ ስም" /></td>
                        <td><asp:TextBox ID="txtAgelgayName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblPhone" runat="server" Text="ስልክ" /></td>
                        <td><asp:TextBox ID="txtPhone" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStartingDate" runat="server" Text="እገዳው የጀመረበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartingDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblLReturningDate" runat="server" Text="እገዳው የሚያበቃበት ቀን" /></td>
                        <td><asp:TextBox ID="txtReturningDate" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnGotDeadLineSuspensions" runat="server" Text="የእገዳ ጊዜያቸው ያለቀ" OnClick="btnGotDeadLineSuspensions_Click" />
            </asp:Panel>
            <asp:Panel ID="Panel3" runat="server" GroupingText="የእገዳ ጊዜያቸው ያለቀ አባላት">
                <asp:Label ID="lblWaitingList" runat="server" />
                <br />
                <asp:ListBox ID="lbxSuspensionDeadlineOnLst" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxSuspensionDeadlineOnLst_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayNameW" runat="server" Text="የአገልጋይ ስም" /></td>
                        <td><asp:TextBox ID="txtAgelgayNameW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblPhoneNumber" runat="server" Text="ስልክ" /></td>
                        <td><asp:TextBox ID="txtPhoneNumber" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblLeavingDateW" runat="server" Text="እገዳው የጀመረበት ቀን" /></td>
                        <td><asp:TextBox ID="txtLeavingDateW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblReturningDateW" runat="server" Text="እገዳው ያበቃበት ቀን" /></td>
                        <td><asp:TextBox ID="txtReturnigDateW" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnGenerateLetter" runat="server" Text="የመመለሻ ደብዳቤ" OnClick="btnGenerateLetter_Click" />
                <asp:Button ID="btnBack" runat="server" Text="ተመለስ" OnClick="btnBack_Click" />
            </asp:Panel>
            <telerik:RadToolTip ID="ttForReport" runat="server" Title="ከእገዳ የመመለሻ ደብዳቤ">
                <telerik:ReportViewer ID="rvForReturnLetter" runat="server" />
            </telerik:RadToolTip>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
