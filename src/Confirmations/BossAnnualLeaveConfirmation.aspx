<%@ Page Title="የዓመት ፈቃድ ማረጋገጫ" Language="C#" MasterPageFile="~/ResponsibleConfirmationa.master" AutoEventWireup="true" CodeBehind="BossAnnualLeaveConfirmation.aspx.cs" Inherits="ZENNORIA.Confirmations.BossAnnualLeaveConfirmation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="BossAnnualLeaveConfirmationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server" GroupingText="ኃላፊው ያልወሰኑባቸው የዓመት ፈቃዶች">
                <asp:Label ID="lblNotification" runat="server" /><br />
                <asp:ListBox ID="lbxBossUnconfirmedAnnualLeaveList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayName" runat="server" Text="የአገልጋዩ ስም" /></td>
                        <td><asp:TextBox ID="txtAgelgayName" runat="server" /></td></tr>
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
                    <tr><td><asp:Label ID="lblBossComment" runat="server" Text="የኃላፊው አስተያየት" /></td>
                        <td><asp:TextBox ID="txtBossComment" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossName" runat="server" Text="የኃላፊው ስም" /></td>
                        <td><asp:TextBox ID="txtBossName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossConfirmationDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td>ውሳኔ</td>
                        <td><asp:RadioButtonList ID="rbxConfirmationType" runat="server" RepeatDirection="Horizontal">
                            <asp:ListItem Text="ተፈቅዷል" Value="1" />
                            <asp:ListItem Text="አልተፈቀደም" Value="0" />
                        </asp:RadioButtonList></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnConfirm" runat="server" Text="ወስን" OnClick="btnConfirm_Click" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
