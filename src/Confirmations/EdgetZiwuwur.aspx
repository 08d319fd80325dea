<%@ Page Title="የእድገትና ዝውውር ማረጋገጫ" Language="C#" MasterPageFile="~/ResponsibleConfirmationa.master" AutoEventWireup="true" CodeBehind="EdgetZiwuwur.aspx.cs" Inherits="ZENNORIA.Confirmations.EdgetZiwuwur" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="EdgetZiwuwurContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server" GroupingText="ያልተረጋገጡ እድገቶችና ዝውውሮች">
                <asp:Label ID="lblNotification" runat="server" /><br />
                <asp:ListBox ID="lbxBossEdgetZiwuwuwrList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxUnConfirmedTransactions_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="lblAgelgaySim" runat="server" Text="የአገልጋዩ ስም" /></td>
                        <td><asp:TextBox ID="txtAgelgayFullName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblChangeType" runat="server" Text="የለውጡ ዓይነት" /></td>
                        <td><asp:TextBox ID="txtChangeType" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblCurrentSiraZerf" runat="server" Text="አሁን ያለበት የሥራ ዘርፍ" /></td>
                        <td><asp:TextBox ID="txtCurrentSiraZerf" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblNewSiraZerf" runat="server" Text="አዲሱ የሥራ ዘርፍ" /></td>
                        <td><asp:TextBox ID="txtNextSiraZerf" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblReasonForChange" runat="server" Text="የለውጡ ምክንያት" /></td>
                        <td><asp:TextBox ID="txtReasonForChange" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblCurrentSalary" runat="server" Text="አሁን ያለው ደመወዝ" /></td>
                        <td><asp:TextBox ID="txtCurrentSalary" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblNewSalary" runat="server" Text="አዲሱ ደመወዝ" /></td>
                        <td><asp:TextBox ID="txtNewSalary" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblNote" runat="server" Text="ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtNote" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStartingDate" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartingDate" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossName" runat="server" Text="የኃላፊው ስም" /></td>
                        <td><asp:TextBox ID="txtBossName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBossCOmment" runat="server" Text="የኃላፊው አስተያየት" /></td>
                        <td><asp:TextBox ID="txtBossComment" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblBoosConfirmationDate" runat="server" Text="የተወሰነበት ቀን" /></td>
                        <td><asp:TextBox ID="txtBossConfirmationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="imgBossConfirmationDate" runat="server" AlternateText="ቀን" /></td></tr>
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
