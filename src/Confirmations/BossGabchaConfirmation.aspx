<%@ Page Title="የጋብቻ ምዝገባ ማረጋገጫ" Language="C#" MasterPageFile="~/ResponsibleConfirmationa.master" AutoEventWireup="true" CodeBehind="BossGabchaConfirmation.aspx.cs" Inherits="ZENNORIA.Confirmations.BossGabchaConfirmation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="BossGabchaConfirmationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server" GroupingText="ኃላፊው ያላረጋገጧቸው የጋብቻ ምዝገባዎች">
                <asp:Label ID="lblNotification" runat="server" /><br />
                <asp:ListBox ID="lbxGabchaRegistration" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblMushirochSim" runat="server" Text="የሙሽሮች ስም" /></td>
                        <td><asp:TextBox ID="txtMushirochSim" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblGabchaDate" runat="server" Text="የጋብቻ ቀን" /></td>
                        <td><asp:TextBox ID="txtGabchaDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblHRName" runat="server" Text="መዝጋቢ" /></td>
                        <td><asp:TextBox ID="txtHRName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossName" runat="server" Text="የኃላፊው ስም" /></td>
                        <td><asp:TextBox ID="txtBossName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossConfirmationDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td>ውሳኔ</td>
                        <td><asp:RadioButtonList ID="rbxConfirmationType" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbxConfirmationType_SelectedIndexChanged">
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
