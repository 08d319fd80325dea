<%@ Page Title="ንዋየ መባ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="Mebea.aspx.cs" Inherits="ZENNORIA.Finances.NiwayeMebea" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="MebeaContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server" GroupingText="ንዋየ መባ">
                <table>
                    <tr><td><asp:Label ID="dpPayementDate0" runat="server" Text="ቀን" /></td>
                        <td><asp:TextBox ID="txtEntrance_Date" runat="server" placeholder="ሚያዝያ 12, 2017" />
                            <asp:Image ID="imgStartDate" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="cbxIncomeType" runat="server" Text="የመባው ሰጪ" /></td>
                        <td><telerik:RadComboBox ID="cbxMebeaType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbxMebeaType_SelectedIndexChanged">
                                <Items>
                                    <telerik:RadComboBoxItem Text="በስም የታወቀ" Value="1" />
                                    <telerik:RadComboBoxItem Text="ያልታወቀ" Value="2" />
                                </Items>
                            </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="txtKirstnaSm0" runat="server" Text="የመባው ስም" /></td>
                        <td><asp:TextBox ID="txtMebeaName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblKirstnaSm" runat="server" Text="የሰጪው የክርስትና ስም" /></td>
                        <td><asp:TextBox ID="txtKirstnaSim" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lblAamount" runat="server" Text="ግምት/መጠን (ብር)" /></td>
                        <td><asp:TextBox ID="txtIncomeAmount" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label7" runat="server" Text="ማብራሪያ" /></td>
                        <td><asp:TextBox ID="txtDescription" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
                <br />
                <asp:ListBox ID="lbxMebeaInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxLiyuLiyuGebiwoc_SelectedIndexChanged" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
