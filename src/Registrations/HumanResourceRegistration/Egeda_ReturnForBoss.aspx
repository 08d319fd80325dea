<%@ Page Title="የእገዳ ጊዜ ያለቀባቸው" Language="C#" MasterPageFile="~/ResponsibleConfirmationa.master" AutoEventWireup="true" CodeBehind="Egeda_ReturnForBoss.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.Egeda_ReturnForBoss" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="Egeda_ReturnForBossContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel3" runat="server" GroupingText="እገዳ ላይ ያሉ አባላት">
                <asp:Label ID="lblNotification" runat="server" />
                <br />
                <asp:ListBox ID="lbxTemporarlySuspentiomMembersList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxTemporarlySuspentiomMembersList_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgayNameW" runat="server" Text="የአገልጋይ ስም" /></td>
                        <td><asp:TextBox ID="txtAgelgayNameW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblPhoneNumber" runat="server" Text="ስልክ" /></td>
                        <td><asp:TextBox ID="txtPhoneNumber" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblLeavingDateW" runat="server" Text="እገዳው የጀመረበት ቀን" /></td>
                        <td><asp:TextBox ID="txtLeavingDateW" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblLReturningDateW" runat="server" Text="እገዳው የሚያበቃበት ቀን" /></td>
                        <td><asp:TextBox ID="txtReturnigDateW" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnUnconfirnedConfirm" runat="server" Text="እገዳውን አንሳ" OnClick="btnConfirm_Click" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
