<%@ Page Title="እድገት/ዝውውር" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="EdgetZiwuwur.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.EdgetZiwuwur" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="EdgetZiwuwurContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server" GroupingText="የእድገት/የዝውውር መረጃ">
                <asp:HyperLink ID="HyperLink1" runat="server" Text="የአገልጋይ ምዝገባ" NavigateUrl="~/Registrations/HumanResourceRegistration/AgelgayInformationRegistration.aspx" />
                <table>
                    <tr><td><asp:Label ID="Label6" runat="server" Text="የአገልጋይ ስም" /></td>
                        <td><telerik:RadComboBox ID="cbxAgelgaySim" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxAgelgaySim_SelectedIndexChanged" /></td></tr>
                    <tr><td><asp:Label ID="Label9" runat="server" Text="የለውጡ ዓይነት" /></td>
                        <td><telerik:RadComboBox ID="cbxTypeOfChange" runat="server">
                                <Items>
                                    <telerik:RadComboBoxItem Text="እድገት" Value="1" />
                                    <telerik:RadComboBoxItem Text="ዝውውር" Value="2" />
                                </Items>
                            </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="Label7" runat="server" Text="አሁን ያለበት የሥራ ዘርፍ" /></td>
                        <td><asp:TextBox ID="txtCurrentSiraZerf" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label10" runat="server" Text="አዲሱ የሥራ ዘርፍ" /></td>
                        <td><telerik:RadComboBox ID="cbxNextSiraZerf" runat="server" />
                            <asp:Button ID="btnOtherAgelglotZeref" runat="server" Text="ሌላ" OnClick="btnRelationship_Click" /></td></tr>
                    <tr><td><asp:Label ID="lblReasonForChange" runat="server" Text="የለውጡ ምክንያት" /></td>
                        <td><asp:TextBox ID="txtReasonForChange" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label11" runat="server" Text="አሁን ያለው ደመወዝ" /></td>
                        <td><asp:TextBox ID="txtCurrentSalary" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label12" runat="server" Text="አዲሱ ደመወዝ" /></td>
                        <td><asp:TextBox ID="txtNewSalary" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label5" runat="server" Text="ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtNote" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label13" runat="server" Text="ቀን" /></td>
                        <td><asp:TextBox ID="txtDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
                <br />
                <asp:ListBox ID="lbxEdgetZewuwurInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxAnnualLeaveInformation_SelectedIndexChanged" />
                <br />
                <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="የእድገት/የዝውውር ደብዳቤ" OnClick="btnGenerateConfirmationLetter_Click" />
            </asp:Panel>
            <telerik:RadToolTip ID="ttForReport" runat="server" Title="የእድገት/የዝውውር ደብዳቤ">
                <telerik:ReportViewer ID="rvEdgetZiwuwurForLetter" runat="server" />
            </telerik:RadToolTip>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
