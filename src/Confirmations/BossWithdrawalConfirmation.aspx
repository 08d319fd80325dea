<%@ Page Title="ወጪ ማረጋገጫ" Language="C#" MasterPageFile="~/ResponsibleConfirmationa.master" AutoEventWireup="true" CodeBehind="BossWithdrawalConfirmation.aspx.cs" Inherits="ZENNORIA.Confirmations.BossWithdrawalConfirmation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="BossWithdrawalConfirmationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server" GroupingText="ያልተረጋገጡ ወጪዎች">
                <asp:Label ID="lblNotification" runat="server" /><br />
                <asp:ListBox ID="lbxWithdrawalList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblWochiReason" runat="server" Text="የወጪው ምክንያት" /></td>
                        <td><asp:TextBox ID="txtWochiReason" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblAmount" runat="server" Text="የገንዘብ መጠን" /></td>
                        <td><asp:TextBox ID="txtAmount" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblRequestedDate" runat="server" Text="የተጠየቀበት ቀን" /></td>
                        <td><asp:TextBox ID="txtRequestedDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblFinanceName" runat="server" Text="ጠያቂው" /></td>
                        <td><asp:TextBox ID="txtFinanceName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblFinanceNote" runat="server" Text="የጠያቂው ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtFinanceNote" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossName" runat="server" Text="የኃላፊው ስም" /></td>
                        <td><asp:TextBox ID="txtBossName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossComment" runat="server" Text="የኃላፊው አስተያየት" /></td>
                        <td><asp:TextBox ID="txtBossComment" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossConfirmationDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:RadioButtonList ID="rbxConfirmationType" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Text="ተፈቅዷል" Value="1" />
                    <asp:ListItem Text="አልተፈቀደም" Value="0" />
                </asp:RadioButtonList>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnConfirm" runat="server" Text="አረጋግጥ" OnClick="btnConfirm_Click" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
