<%@ Page Title="የስንብት፣ እገዳ፣ ጡረታና ሞት ማረጋገጫ" Language="C#" MasterPageFile="~/ResponsibleConfirmationa.master" AutoEventWireup="true" CodeBehind="BossEdgetSinbetConfirmation.aspx.cs" Inherits="ZENNORIA.Confirmations.BossEdgetSinbetConfirmation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="BossEdgetSinbetConfirmationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server" GroupingText="ያልተረጋገጡ ስንብት፣ እገዳ፣ ጡረታና ሞት">
                <asp:Label ID="lblNotification" runat="server" /><br />
                <asp:ListBox ID="lbxBossUnconfirmedAnnualLeaveList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayName" runat="server" Text="የአገልጋዩ ስም" /></td>
                        <td><asp:TextBox ID="txtAgelgayName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblType" runat="server" Text="ዓይነት" /></td>
                        <td><asp:TextBox ID="txtType" runat="server" /></td></tr>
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
                    <tr><td><asp:Label ID="lblBossConfirmationDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image5" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:RadioButtonList ID="rbxConfirmationType" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Text="ተፈቅዷል" Value="1" />
                    <asp:ListItem Text="አልተፈቀደም" Value="0" />
                </asp:RadioButtonList>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSend" runat="server" Text="አረጋግጥ" OnClick="btnSave_Click" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
