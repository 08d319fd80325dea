<%@ Page Title="የሰው ሀብት ሪፖርቶች" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="GeneralHRReports.aspx.cs" Inherits="ZENNORIA.Reports.HRReports.GeneralHRReports" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="GeneralHRReportsContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <table>
                    <tr><td><asp:Label ID="Label2" runat="server" Text="የአገልጋዩ ሁኔታ" /></td>
                        <td><telerik:RadComboBox ID="cbxAgelgayStatus" runat="server">
                                <Items>
                                    <telerik:RadComboBoxItem Text="ሁሉም አገልጋዮች" Value="0" />
                                    <telerik:RadComboBoxItem Text="ስራ ገበታቸው ላይ የሚገኙ" Value="1" />
                                    <telerik:RadComboBoxItem Text="ዓመት እረፍት ላይ ያሉ" Value="2" />
                                    <telerik:RadComboBoxItem Text="ለጊዜው የታገዱ" Value="3" />
                                    <telerik:RadComboBoxItem Text="የተሰናበቱ/የተቀየሩ" Value="4" />
                                    <telerik:RadComboBoxItem Text="ጡረታ የወጡ" Value="5" />
                                    <telerik:RadComboBoxItem Text="በሞት የተለዩ" Value="6" />
                                    <telerik:RadComboBoxItem Text="የተወከሉ" Value="7" />
                                </Items>
                            </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="Label1" runat="server" Text="የሥራ ዘርፍ" /></td>
                        <td><telerik:RadComboBox ID="cbxDepartement" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStartDate" runat="server" Text="ከ" /></td>
                        <td><asp:TextBox ID="txtStartDate" runat="server" placeholder="ሰኔ 1, 1900" />
                            <asp:Image ID="imgStartDate" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="lblReturningDate" runat="server" Text="እስከ" /></td>
                        <td><asp:TextBox ID="txtEndDate" runat="server" placeholder="ሚያዝያ 12, 1975" />
                            <asp:Image ID="imgReturningDate" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnGenerateReport" runat="server" Text="ሪፖርት አውጣ" />
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" />
            </asp:Panel>
            <telerik:RadToolTip ID="ttForReport" runat="server" Title="የሰው ሀብት ሪፖርቶች">
                <telerik:ReportViewer ID="rvrEmployeeList" runat="server" />
            </telerik:RadToolTip>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
