<%@ Page Title="የዓመት ፈቃድ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AnnualLeave.aspx.cs" Inherits="ZENNORIA.Registrations.Allocation.AnnualLeave" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="AnnualLeaveContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/Registrations/HumanResourceRegistration/AnnualLeaveReturn.aspx" Text="ከዓመት ፈቃድ መመለስ" />
                <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="~/AoutoSystems/AssetTransactions.aspx" Text="የዓመት ፈቃድ ማመንጫ" />
                <table>
                    <tr><td><asp:Label ID="Label6" runat="server" Text="የአገልጋይ ስም" /></td>
                        <td><telerik:RadComboBox ID="cbxAgelgaySim" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxAgelgaySim_SelectedIndexChanged" /></td></tr>
                    <tr><td><asp:Label ID="Label7" runat="server" Text="ያለው የእረፍት ቀን" /></td>
                        <td><asp:TextBox ID="txtCurrentAvailableDayes" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="Label8" runat="server" Text="የተጠየቀ ቀን ብዛት" /></td>
                        <td><asp:TextBox ID="txtNumberOfDays" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label1" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label2" runat="server" Text="የሚመለስበት ቀን" /></td>
                        <td><asp:TextBox ID="txtEndDate" runat="server" placeholder="ሚያዝያ 12, 1975" AutoPostBack="true" OnTextChanged="txtEndDate_TextChanged" /><asp:Image ID="image1" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label5" runat="server" Text="መግለጫ" /></td>
                        <td><asp:TextBox ID="txtNote" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
                <asp:ListBox ID="lbxAnnualLeaveInformation" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxAnnualLeaveInformation_SelectedIndexChanged" />
                <asp:Button ID="btnBack" runat="server" Text="ተመለስ" OnClick="btnBack_Click" />
                <asp:Button ID="btnClose" runat="server" Text="ዝጋ" OnClick="btnClose_Click" />
                <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="የፈቃድ ደብዳቤ" OnClick="btnGenerateConfirmationLetter_Click" />
                <telerik:RadToolTip ID="ttForReport" runat="server" Title="የዓመት ፈቃድ ደብዳቤ">
                    <telerik:ReportViewer ID="rvAnnualLeaveLetter" runat="server" />
                </telerik:RadToolTip>
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
