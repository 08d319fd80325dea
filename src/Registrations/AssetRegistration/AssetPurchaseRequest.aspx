<%@ Page Title="የግዢ ጥያቄ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="AssetPurchaseRequest.aspx.cs" Inherits="ZENNORIA.Registrations.AssetRegistration.AssetPurchaseRequest" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="PurchaseContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/Registrations/AssetRegistration/AlbasatInformation.aspx" Text="ያሉ ንብረቶች" />
                <table>
                    <tr><td><asp:Label ID="Label38" runat="server" Text="የንብረት ዓይነት" /></td>
                        <td><telerik:RadComboBox ID="cbxAssetType" runat="server" />
                            <asp:Button ID="btnOtherAgelglotZeref" runat="server" Text="ሌላ" OnClick="btnOtherAgelglotZeref_Click" /></td></tr>
                    <tr><td><asp:Label ID="Label45" runat="server" Text="የንብረት ስም" /></td>
                        <td><asp:TextBox ID="txtAssetName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label39" runat="server" Text="ብዛት" /></td>
                        <td><asp:TextBox ID="txtQuantity" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label40" runat="server" Text="የጥያቄው ምክንያት" /></td>
                        <td><asp:TextBox ID="txtRequestReason" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label41" runat="server" Text="የተጠየቀበት ቀን" /></td>
                        <td><asp:TextBox ID="txtRequestedDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="imgStartDate" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label43" runat="server" Text="ንብረት ክፍል" /></td>
                        <td><asp:TextBox ID="txtStoreKeeperName" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td><asp:Label ID="Label44" runat="server" Text="መግለጫ" /></td>
                        <td><asp:TextBox ID="txtDescription" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
                <asp:ListBox ID="lbxRequestedAssetInformation" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxRequestedAssetInformation_SelectedIndexChanged" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
