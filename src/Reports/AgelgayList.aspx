<%@ Page Title="የአገልጋዮች ዝርዝር" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AgelgayList.aspx.cs" Inherits="ZENNORIA.Reports.AgelgayList" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="AgelgayListContent" ContentPlaceHolderID="MainContent" runat="server">
    <table>
        <tr><td>የመረጃ ዓይነት</td>
            <td><telerik:RadComboBox ID="cbxInformatonType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxInformatonType_SelectedIndexChanged">
                    <Items>
                        <telerik:RadComboBoxItem Text="የአገልጋዮች ዝርዝር" Value="1" />
                        <telerik:RadComboBoxItem Text="የቤተሰብ ዝርዝር" Value="2" />
                        <telerik:RadComboBoxItem Text="ዕድገትና ዝውውሮች" Value="3" />
                        <telerik:RadComboBoxItem Text="ዋስ/ተያዥ" Value="4" />
                    </Items>
                </telerik:RadComboBox></td></tr>
        <tr><td><asp:Label ID="lblAgelgayCondition" runat="server" Text="የአገልጋዩ ሁኔታ" /></td>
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
        <tr><td><asp:Label ID="lblDepartment" runat="server" Text="የሥራ ዘርፍ" /></td>
            <td><telerik:RadComboBox ID="cbxDepartement" runat="server" /></td></tr>
        <tr><td>ከ</td>
            <td><asp:TextBox ID="txtStartDate" runat="server" placeholder="ሰኔ 1, 1900" /></td></tr>
        <tr><td>እስከ</td>
            <td><asp:TextBox ID="txtEndDate" runat="server" placeholder="ሚያዝያ 12, 1975" /></td></tr>
    </table>
    <asp:Button ID="btnGenerateReport" runat="server" Text="ሪፖርት አውጣ" OnClick="btnGenerateReport_Click" />
    <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
    <telerik:RadToolTip ID="ttForReport" runat="server" Title="የአገልጋዮች ዝርዝር">
        <telerik:ReportViewer ID="rvrEmployeeList" runat="server" />
    </telerik:RadToolTip>
</asp:Content>
