<%@ Page Title="የሰበካ ጉባኤ አባላት" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="SebekaGubaeListReport.aspx.cs" Inherits="ZENNORIA.Reports.SebekaGubaeListReport" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="SebekaGubaeListReportContent" ContentPlaceHolderID="MainContent" runat="server">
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
                <asp:Button ID="btnGenerateAbalReport" runat="server" Text="የአባላት ዝርዝር" OnClick="btnGenerateAbalReport_Click" />
                <asp:Button ID="btnGenerateFamilyReport" runat="server" Text="የቤተሰብ ዝርዝር" OnClick="btnGenerateReport_Click" />
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
            </asp:Panel>
            <telerik:RadToolTip ID="ttForReport" runat="server" Title="የሰበካ ጉባኤ አባላት">
                <telerik:ReportViewer ID="rvrAbalList" runat="server" />
            </telerik:RadToolTip>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
