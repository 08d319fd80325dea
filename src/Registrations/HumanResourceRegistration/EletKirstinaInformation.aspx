<%@ Page Title="የክርስትና ምዝገባ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="EletKirstinaInformation.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.EletKirstinaInformation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="Telerik.Reporting" Namespace="Telerik.ReportViewer.WebForms" TagPrefix="telerik" %>
<asp:Content ID="EletKirstinaContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="Panel3" runat="server">
        <table>
            <tr><td><asp:Label ID="Label2" runat="server" Text="የአባት ሙሉ ስም" /></td>
                <td><asp:TextBox ID="txtFatherFullName" runat="server" /></td>
                <td><asp:Label ID="Label5" runat="server" Text="የትውልድ ቀን" /></td>
                <td><asp:TextBox ID="txtBabyBirthDate" runat="server" placeholder="ሚያዝያ 12, 2015" />
                    <asp:Image ID="image1" runat="server" AlternateText="ቀን" /></td></tr>
            <tr><td><asp:Label ID="Label3" runat="server" Text="የእናት ሙሉ ስም" /></td>
                <td><asp:TextBox ID="txtMotherFullName" runat="server" /></td>
                <td><asp:Label ID="Label65" runat="server" Text="የክርስትና ቀን" /></td>
                <td><asp:TextBox ID="txtKirstanaDate" runat="server" placeholder="ሰኔ 20, 2015" />
                    <asp:Image ID="image2" runat="server" AlternateText="ቀን" /></td></tr>
            <tr><td><asp:Label ID="Label15" runat="server" Text="የሕፃኑ/ኗ ሙሉ ስም" /></td>
                <td><asp:TextBox ID="txtBabyFullName" runat="server" /></td>
                <td><asp:Label ID="Label6" runat="server" Text="የክርስትና አባት/እናት ስም" /></td>
                <td><asp:TextBox ID="txtKirstnaAbatFullName" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label64" runat="server" Text="የክርስትና ስም" /></td>
                <td><asp:TextBox ID="txtBabyKirstinaSim" runat="server" /></td>
                <td><asp:Label ID="Label7" runat="server" Text="ያጠመቁት ካህን ስም" /></td>
                <td><asp:TextBox ID="txtKirstinaYnesutKahinSim" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label4" runat="server" Text="ጾታ" /></td>
                <td><asp:RadioButtonList ID="rbGender" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Text="ወንድ" Value="1" />
                        <asp:ListItem Text="ሴት" Value="0" />
                    </asp:RadioButtonList></td>
                <td><asp:Label ID="lblImage" runat="server" Text="ፎቶ" /></td>
                <td><asp:FileUpload ID="FileUpload1" runat="server" />
                    <asp:Button ID="btnPreview" runat="server" Text="አሳይ" OnClick="btnPreview_Click1" /></td></tr>
            <tr><td><asp:Label ID="Label67" runat="server" Text="ማብራሪያ" /></td>
                <td><asp:TextBox ID="txtDescription" runat="server" OnTextChanged="txtDescription_TextChanged" /></td>
                <td></td>
                <td><telerik:RadGrid ID="gridBabyPhoto" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label68" runat="server" Text="የተመዘገበበት ቀን" /></td>
                <td><asp:TextBox ID="txtRegistrationDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                    <asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td>
                <td><asp:Label ID="Label69" runat="server" Text="መዝጋቢ" /></td>
                <td><asp:TextBox ID="txtHRName" runat="server" ReadOnly="true" /></td></tr>
        </table>
        <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
        <asp:Button ID="btnSearchInformation" runat="server" Text="ፈልግ" OnClick="btnSearchInformation_Click" />
        <asp:Button ID="btnSearchKirstinaInformation" runat="server" Text="ክርስትና ፈልግ" OnClick="btnSearchKirstinaInformation_Click" />
    </asp:Panel>
    <asp:Label ID="lblNameForSearching" runat="server" Text="ስም" />
    <asp:TextBox ID="txtNameForSearching" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="ፈልግ" OnClick="btnSearch_Click" />
    <br />
    <asp:ListBox ID="lbxKirstinaInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxKirstinaInformation_SelectedIndexChanged" />
    <asp:Button ID="btnBirthCertificate" runat="server" Text="የክርስትና ምስክር ወረቀት" OnClick="btnBirthCertificate_Click" />
    <telerik:RadToolTip ID="ttForReport" runat="server" Title="የክርስትና ምስክር ወረቀት">
        <telerik:ReportViewer ID="rvKirstinaCertificate" runat="server" />
    </telerik:RadToolTip>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
