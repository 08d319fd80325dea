<%@ Page Title="የቁሳቁስ እንቅስቃሴ ዝርዝር" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="QusaquseTransactionListReport.aspx.cs" Inherits="ZENNORIA.Reports.AssetReports.QusaquseTransactionListReport" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="QusaquseTransactionListReportContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <table>
                    <tr><td><asp:Label ID="Label2" runat="server" Text="የእንቅስቃሴ አይነት" /></td>
                        <td><telerik:RadComboBox ID="cbxTransactionType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxTransactionType_SelectedIndexChanged">
                            <Items>
                                <telerik:RadComboBoxItem Text="ሁሉም" Value="0" />
                                <telerik:RadComboBoxItem Text="ውሰት" Value="1" />
                                <telerik:RadComboBoxItem Text="ስጦታ" Value="2" />
                                <telerik:RadComboBoxItem Text="ኪራይ" Value="3" />
                                <telerik:RadComboBoxItem Text="ሽያጭ" Value="4" />
                            </Items>
                        </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="lblRentStatus" runat="server" Text="የቁሳቁስ አይነት" /></td>
                        <td><telerik:RadComboBox ID="cbxQuseType" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStartDate" runat="server" Text="ከ" /></td>
                        <td><asp:TextBox ID="txtStartDate" runat="server" placeholder="ሰኔ 1, 1900" />
                            <asp:Image ID="imgStartDate" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="lblReturningDate" runat="server" Text="እስከ" /></td>
                        <td><asp:TextBox ID="txtEndDate" runat="server" placeholder="ሚያዝያ 12, 1975" />
                            <asp:Image ID="imgReturningDate" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnGenerateReport" runat="server" Text="ሪፖርት አውጣ" OnClick="btnGenerateReport_Click" />
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
            </asp:Panel>
            <telerik:RadToolTip ID="ttForReport" runat="server" Title="የቁሳቁስ እንቅስቃሴ ዝርዝር">
                <telerik:ReportViewer ID="rvrHouseList" runat="server" />
            </telerik:RadToolTip>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
