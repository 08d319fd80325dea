<%@ Page Title="ሽያጭ/ስጦታ እቃዎች" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="ShiyachSitotaEqawoch.aspx.cs" Inherits="ZENNORIA.Registrations.AssetRegistration.ShiyachSitotaEqawoch" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="ShiyachContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="Panel1" runat="server">
        <asp:Panel ID="Panel2" runat="server">
            <table>
                <tr><td><asp:Label ID="Label38" runat="server" Text="የቁስ ዓይነት" /></td><td><telerik:RadComboBox ID="cbxQusType" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label39" runat="server" Text="ኮድ" /></td><td><telerik:RadComboBox ID="cbxQusCode" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label40" runat="server" Text="ጥራት" /></td><td><telerik:RadComboBox ID="cbxQusQuality" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label41" runat="server" Text="የመጣበት ምንጭ" /></td><td><telerik:RadComboBox ID="cbxQusSourceType" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label42" runat="server" Text="የአገልግሎት ዓይነት" /></td><td><telerik:RadComboBox ID="cbxQuserviceType" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label43" runat="server" Text="ዋጋ" /></td><td><asp:TextBox ID="txtPrice" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label45" runat="server" Text="ብዛት" /></td><td><asp:TextBox ID="txtQuantity" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label46" runat="server" Text="የተሸጠበት ቀን" /></td>
                    <td><asp:TextBox ID="dbSalingDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td></tr>
            </table>
            <asp:Button ID="btnClearEqaData" runat="server" Text="አጽዳ" />
        </asp:Panel>
        <asp:Panel ID="Panel3" runat="server">
            <table>
                <tr><td><asp:Label ID="Label1" runat="server" Text="ስም" /></td><td><asp:TextBox ID="txtFirstName" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label2" runat="server" Text="የአባት ስም" /></td><td><asp:TextBox ID="txtMiddleName" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label3" runat="server" Text="የአያት ስም" /></td><td><asp:TextBox ID="txtLastName" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label4" runat="server" Text="ጾታ" /></td>
                    <td><asp:RadioButtonList ID="rbGender" runat="server" RepeatDirection="Horizontal">
                            <asp:ListItem Text="ወንድ" Value="1" />
                            <asp:ListItem Text="ሴት" Value="0" />
                        </asp:RadioButtonList></td></tr>
                <tr><td><asp:Label ID="Label58" runat="server" Text="ሀገር" /></td><td><telerik:RadComboBox ID="cbxCountry" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label59" runat="server" Text="ክልል" /></td><td><telerik:RadComboBox ID="cbxRegion" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label60" runat="server" Text="ዞን" /></td><td><telerik:RadComboBox ID="cbxZone" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label61" runat="server" Text="ወረዳ" /></td><td><telerik:RadComboBox ID="cbxWoreda" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label62" runat="server" Text="ቀበሌ" /></td><td><asp:TextBox ID="txtLivingKebele" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label63" runat="server" Text="የቤት ቁጥር" /></td><td><asp:TextBox ID="txtLivingouseNumber" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label64" runat="server" Text="ስልክ" /></td><td><asp:TextBox ID="txtPhoneNumber" runat="server" /></td></tr>
            </table>
            <asp:Button ID="btnClearTekerayTewashData" runat="server" Text="አጽዳ" />
        </asp:Panel>
        <asp:Label ID="Label65" runat="server" Text="መግለጫ" /> <asp:TextBox ID="txtDescription" runat="server" />
        <asp:Button ID="btnClearAll" runat="server" Text="ሁሉንም አጽዳ" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" />
        <asp:ListBox ID="lbxShiyachSitotaEqawochInformation" runat="server" Rows="10" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
