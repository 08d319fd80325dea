<%@ Page Title="የቅጥር ማረጋገጫ" Language="C#" MasterPageFile="~/ResponsibleConfirmationa.master" AutoEventWireup="true" CodeBehind="BossRecurimentConfirmation.aspx.cs" Inherits="ZENNORIA.Confirmations.BossRecurimentConfirmation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="BossRecurimentConfirmationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server" GroupingText="ኃላፊው ያልወሰኑባቸው ቅጥሮች">
                <asp:Label ID="lblNotification" runat="server" /><br />
                <asp:ListBox ID="lbxBossUnconfirmedRecurimentList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayName" runat="server" Text="የአገልጋዩ ስም" /></td>
                        <td><asp:TextBox ID="txtAgelgayName" runat="server" /></td></tr>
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
