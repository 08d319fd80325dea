<%@ Page Title="ስንብት/እገዳ/ሞት/ጡረታ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="SinbetMot.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.SinbetMot" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="SinbetMotContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server" GroupingText="ስንብት/እገዳ/ሞት/ጡረታ">
                <asp:HyperLink ID="HyperLink1" runat="server" Text="የአገልጋይ ምዝገባ" NavigateUrl="~/Registrations/HumanResourceRegistration/AgelgayInformationRegistration.aspx" />
                <asp:HyperLink ID="HyperLink2" runat="server" Text="ከእገዳ መመለስ" NavigateUrl="~/Registrations/HumanResourceRegistration/Egeda_Return.aspx" />
                <table>
                    <tr><td><asp:Label ID="lblType" runat="server" Text="ዓይነት" /></td>
                        <td><telerik:RadComboBox ID="cbxType" runat="server">
                                <Items>
                                    <telerik:RadComboBoxItem Text="እገዳ" Value="3" />
                                    <telerik:RadComboBoxItem Text="ስንብት" Value="4" />
                                    <telerik:RadComboBoxItem Text="ጡረታ" Value="5" />
                                    <telerik:RadComboBoxItem Text="ሞት" Value="6" />
                                </Items>
                            </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="lblAgelgayName" runat="server" Text="የአገልጋይ ስም" /></td>
                        <td><telerik:RadComboBox ID="cbxAgelgaySim" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxAgelgaySim_SelectedIndexChanged" /></td></tr>
                    <tr><td><asp:Label ID="lblReason" runat="server" Text="ምክንያት" /></td>
                        <td><asp:TextBox ID="txtReason" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblStartDate" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="lblReturningDate" runat="server" Text="የሚያበቃበት ቀን" /></td>
                        <td><asp:TextBox ID="txtReturningDate" runat="server" placeholder="ሚያዝያ 12, 1975" AutoPostBack="true" OnTextChanged="txtReturningDate_TextChanged" /><asp:Image ID="image4" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="lblNote" runat="server" Text="ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtNote" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblDate" runat="server" Text="ቀን" /></td>
                        <td><asp:TextBox ID="txtDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image5" runat="server" AlternateText="ቀን" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
                <br />
                <asp:ListBox ID="lbxSinbetTuretaMptEgedaList" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxSinbetTuretaMptEgedaList_SelectedIndexChanged" />
                <br />
                <asp:Button ID="btnGenerateConfirmationLetter" runat="server" Text="ደብዳቤ" OnClick="btnGenerateConfirmationLetter_Click" />
            </asp:Panel>
            <telerik:RadToolTip ID="ttForReport" runat="server" Title="ደብዳቤ">
                <telerik:ReportViewer ID="rvSMETForLetter" runat="server" />
            </telerik:RadToolTip>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
