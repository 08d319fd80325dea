<%@ Page Title="የአገልጋዮች ዋስ/ተያዥ ዝርዝር" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="Ethiopian_ReferenceLetterReport.aspx.cs" Inherits="ZENNORIA.Reports.ReferenceListReport" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="ReferenceListReportContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <table>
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
            <telerik:RadToolTip ID="ttForReport" runat="server" Title="የአገልጋዮች ዋስ/ተያዥ ዝርዝር">
                <telerik:ReportViewer ID="rvrEdgetZiwuwurList" runat="server" />
            </telerik:RadToolTip>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
