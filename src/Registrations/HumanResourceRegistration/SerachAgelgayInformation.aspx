<%@ Page Title="አገልጋይ ፈልግ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="SerachAgelgayInformation.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.SerachAgelgayInformation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="SerachAgelgayContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <table>
                    <tr><td><asp:Label ID="Label9" runat="server" Text="ጾታ" /></td>
                        <td><asp:RadioButtonList ID="rbxAgelgayGender" runat="server" RepeatDirection="Horizontal">
                                <asp:ListItem Text="ወንድ" Value="0" />
                                <asp:ListItem Text="ሴት" Value="1" />
                            </asp:RadioButtonList></td></tr>
                    <tr><td><asp:Label ID="Label6" runat="server" Text="ቀሪ የዓመት ፈቃድ ቀናት" /></td>
                        <td><asp:TextBox ID="txtCurrentAvailableDayes0" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label1" runat="server" Text="የሥራ ዘርፍ" /></td>
                        <td><telerik:RadComboBox ID="cbxAgelglotZerfe" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label64" runat="server" Text="ከ" /></td>
                        <td><asp:TextBox ID="txtStartDate" runat="server" placeholder="ሚያዝያ 12, 1975" />
                            <asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label5" runat="server" Text="ማስታወሻ" /></td>
                        <td><asp:TextBox ID="txtNote" runat="server" TextMode="MultiLine" /></td></tr>
                    <tr><td>እስከ</td>
                        <td><asp:TextBox ID="txtEndDate" runat="server" placeholder="ሚያዝያ 12, 1975" />
                            <asp:Image ID="image1" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" />
                <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="ደብዳቤ" />
                <br />
                <asp:Label ID="Label2" runat="server" Text="የዓመት ፈቃዶች" />
                <asp:ListBox ID="lbxAnnualLeaveInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxAnnualLeaveInformation_SelectedIndexChanged" />
                <telerik:ReportViewer ID="rvAnnualLeaveLetter" runat="server" />
                <asp:Button ID="btnBack" runat="server" Text="ተመለስ" />
                <asp:Button ID="btnClose" runat="server" Text="ዝጋ" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
