<%@ Page Title="ልዩ ልዩ ክፍያዎች" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="Kifyaworch.aspx.cs" Inherits="ZENNORIA.Finances.Kifyawoch" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="KifyawochContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server" GroupingText="ልዩ ልዩ ክፍያዎች">
                <table>
                    <tr><td><asp:Label ID="Label8" runat="server" Text="የከፋዩ ሙሉ ስም" /></td>
                        <td><asp:TextBox ID="txtFirstName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label13" runat="server" Text="የክፍያ ምክንያት" /></td>
                        <td><telerik:RadComboBox ID="cbxPayingReason" runat="server" />
                            <asp:Button ID="btnOtherAgelglotZeref" runat="server" Text="ሌላ የክፍያ አይነት" OnClick="btnOtherAgelglotZeref_Click" /></td></tr>
                    <tr><td><asp:Label ID="Label11" runat="server" Text="የክርስትና ስም" /></td>
                        <td><asp:TextBox ID="txtKirstnaSim" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblAamount" runat="server" Text="የገንዘብ መጠን (ብር)" /></td>
                        <td><asp:TextBox ID="txtAamount" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="dpPayementDate" runat="server" Text="የተከፈለበት ቀን" /></td>
                        <td><asp:TextBox ID="txtPaymentDate" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label7" runat="server" Text="ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtDescription" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblAamount0" runat="server" Text="ገንዘብ ተቀባይ" /></td>
                        <td><asp:TextBox ID="txtFainanceName" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
                <br />
                <asp:ListBox ID="lbxLiyuLiyuKifyawochInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxKirayKifyawochInformation_SelectedIndexChanged" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
