<%@ Page Title="የይለፍ ቃል ቀይር" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="ChangePassword.aspx.cs" Inherits="ZENNORIA.Administrator.ChangePassword" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="ChangePasswordContent" ContentPlaceHolderID="MainContent" runat="server">
    <table>
        <tr><td><asp:Label ID="Label1" runat="server" Text="የድሮ የይለፍ ቃል" /></td>
            <td><telerik:RadTextBox ID="txtOldPassword" runat="server" TextMode="Password" /><asp:Label ID="Label34" runat="server" Text="*" /></td></tr>
        <tr><td><asp:Label ID="Label2" runat="server" Text="አዲስ የይለፍ ቃል" /></td>
            <td><telerik:RadTextBox ID="txtNewPassword" runat="server" TextMode="Password" /><asp:Label ID="Label35" runat="server" Text="*" /></td></tr>
        <tr><td><asp:Label ID="Label4" runat="server" Text="አዲሱን ያረጋግጡ" /></td>
            <td><telerik:RadTextBox ID="txtConformNewPassword" runat="server" TextMode="Password" /><asp:Label ID="Label36" runat="server" Text="*" /></td></tr>
    </table>
    <asp:Label ID="lblMessage1" runat="server" />
    <asp:Button ID="btnCancel" runat="server" Text="ተው" OnClick="btnCancel_Click" />
    <asp:Button ID="btnChangePassword" runat="server" Text="ቀይር" OnClick="btnChangePassword_Click" />
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
