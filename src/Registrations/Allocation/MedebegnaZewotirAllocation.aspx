<%@ Page Title="መደበኛ ዘወትር ምደባ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="MedebegnaZewotirAllocation.aspx.cs" Inherits="ZENNORIA.Registrations.Allocation.MedebegnaZewotirAllocation" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="AllocationContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel1" runat="server">
                <table>
                    <tr><td><asp:Label ID="Label6" runat="server" Text="የአገልጋይ ስም" /></td>
                        <td><telerik:RadComboBox ID="cbxAgelgaySim" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label1" runat="server" Text="የሚጀምርበት ቀን" /></td>
                        <td><asp:TextBox ID="txtStartDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image3" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label2" runat="server" Text="የሚያበቃበት ቀን" /></td>
                        <td><asp:TextBox ID="txtEndDate" runat="server" placeholder="ሚያዝያ 12, 1975" /><asp:Image ID="image1" runat="server" AlternateText="ቀን" /></td></tr>
                    <tr><td><asp:Label ID="Label3" runat="server" Text="የተመደበበት አገልግሎት" /></td>
                        <td><asp:CheckBoxList ID="cbListYetemedebubetAgelglot" runat="server" RepeatDirection="Horizontal" DataSourceID="odsAgelglotMedib" DataTextField="Agelglot_Medib_Name" DataValueField="Id" />
                            <asp:ObjectDataSource ID="odsAgelglotMedib" runat="server" TypeName="ZENNORIA.LookUpControllers.AgelelglotMedibController" SelectMethod="LoadAgelglotMedibData" /></td></tr>
                    <tr><td><asp:Label ID="Label4" runat="server" Text="የአገልግሎት ድርሻ" /></td>
                        <td><telerik:RadComboBox ID="cbxAgelglotDirsha" runat="server">
                                <Items>
                                    <telerik:RadComboBoxItem Text="ጠዋት" Value="ጠዋት" />
                                    <telerik:RadComboBoxItem Text="ከሰዓት" Value="ከሰዓት" />
                                    <telerik:RadComboBoxItem Text="ሌሊት" Value="ሌሊት" />
                                </Items>
                            </telerik:RadComboBox></td></tr>
                    <tr><td><asp:Label ID="Label5" runat="server" Text="መግለጫ" /></td>
                        <td><asp:TextBox ID="txtNote" runat="server" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
                <asp:ListBox ID="lbxMediboch" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxMediboch_SelectedIndexChanged" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
