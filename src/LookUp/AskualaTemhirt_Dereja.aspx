<%@ Page Title="የአስኳላ ትምህርት ደረጃ" Language="C#" MasterPageFile="~/LookUp.Master" AutoEventWireup="true" CodeBehind="AskualaTemhirt_Dereja.aspx.cs" Inherits="ZENNORIA.LookUp.AskualaTemhirt_Dereja" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="AskualaTemhirtDerejaContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="Panel1" runat="server">
        <asp:Panel ID="pnlAskualaTemhirtLevel" runat="server" GroupingText="የአስኳላ ትምህርት ደረጃ">
            <table>
                <tr><td><asp:Label ID="ለበለ" runat="server" Text="የትምህርት ደረጃ" /></td>
                    <td><asp:TextBox ID="txtAskualaTemhirtDerejaNam" runat="server" OnTextChanged="txtAskualaTemhirtDerejaNam_TextChanged" /></td></tr>
                <tr><td><asp:Label ID="lblKehinetDescription" runat="server" Text="መግለጫ" /></td>
                    <td><asp:TextBox ID="txtAskualaTemehrtDescription" runat="server" /></td></tr>
            </table>
            <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
            <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
            <asp:Button ID="btnUpdate" runat="server" Text="አሻሽል" OnClick="btnUpdate_Click" />
            <asp:ListBox ID="lbxAskualaTemehrtDerejawoch" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxAskualaTemehrtDerejawoch_SelectedIndexChanged" />
        </asp:Panel>
    </asp:Panel>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
