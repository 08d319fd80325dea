<%@ Page Title="የአብነት ትምህርት ደረጃ" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="AbnetEducationLevel.aspx.cs" Inherits="ZENNORIA.LookUp.AbnetEducationLevel" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="AbnetEducationLevelContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="pnlAbneTmhrtLevel" runat="server" GroupingText="የአብነት ትምህርት ደረጃ">
        <table>
            <tr><td><asp:Label ID="ለበለ" runat="server" Text="የትምህርት ደረጃ" /></td>
                <td><asp:TextBox ID="txtEducationLevelName" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblKehinetDescription" runat="server" Text="መግለጫ" /></td>
                <td><asp:TextBox ID="txtEducationLevelDescription" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click1" />
        <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click1" />
        <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click1" />
        <asp:ListBox ID="lbxAbnetEducaionLevel" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxAbnetEducaionLevel_SelectedIndexChanged" />
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
