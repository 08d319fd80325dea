<%@ Page Title="ሹመት ሽረት" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="ShumetShiret.aspx.cs" Inherits="ZENNORIA.Registrations.Allocation.ShumetShiret" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="ShumetContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <table>
                    <tr><td><asp:Label ID="Label7" runat="server" Text="የሹመት ዓይነት" /></td>
                        <td><telerik:RadComboBox ID="cbxShumetAyinet" runat="server" />
                            <asp:Button ID="btnOtherAgelglotZeref" runat="server" Text="ሌላ" OnClick="btnOtherAgelglotZeref_Click" /></td></tr>
                    <tr><td><asp:Label ID="Label6" runat="server" Text="የአገልጋይ ስም" /></td>
                        <td><telerik:RadComboBox ID="cbxAgelgaySim" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label1" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label2" runat="server" Text="የሚያበቃበት ቀን" /></td>
                        <td><asp:TextBox ID="txtEndDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image1" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label5" runat="server" Text="መግለጫ" /></td>
                        <td><asp:TextBox ID="txtNote" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label8" runat="server" Text="የሾመው" /></td>
                        <td><asp:TextBox ID="txtAllocator" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
                <asp:ListBox ID="lbxShumetInformation" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxShumetInformation_SelectedIndexChanged" />
                <asp:Button ID="btnGenerateLetter" runat="server" Text="የሹመት ደብዳቤ" OnClick="btnGenerateLetter_Click" />
                <telerik:RadToolTip ID="ttForReport" runat="server" Title="የሹመት ደብዳቤ">
                    <telerik:ReportViewer ID="rvForLetter" runat="server" />
                </telerik:RadToolTip>
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
