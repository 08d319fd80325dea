<%@ Page Title="የውክልና ማረጋገጫ" Language="C#" MasterPageFile="~/ResponsibleConfirmationa.master" AutoEventWireup="true" CodeBehind="BossWukilinaConfirmation.aspx.cs" Inherits="ZENNORIA.Confirmations.BossWukilinaConfirmation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="BossWukilinaConfirmationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server" GroupingText="ኃላፊው ያልወሰኑባቸው ውክልናዎች">
                <asp:Label ID="lblNotification" runat="server" /><br />
                <asp:ListBox ID="lbxBossUnconfirmedWukilnaList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayName" runat="server" Text="ወካዩ አገልጋይ" /></td>
                        <td><asp:TextBox ID="txtAgelgayName" runat="server" /></td></tr>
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
                    <tr><td><asp:Label ID="lblBossComment" runat="server" Text="የኃላፊው አስተያየት" /></td>
                        <td><asp:TextBox ID="txtBossComment" runat="server" /></td></tr>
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
