<%@ Page Title="መግቢያ" Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="ZENNORIA.Administrator.Login" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>መግቢያ</title></head>
<body>
    <form id="form2" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="Panel1" runat="server">
            <asp:Image ID="Image2" runat="server" AlternateText="" />
            <asp:Image ID="Image3" runat="server" AlternateText="" />
            <table>
                <tr><td><asp:Label ID="Label1" runat="server" Text="የተጠቃሚ መለያ" /></td>
                    <td><telerik:RadTextBox ID="txtUserName" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label2" runat="server" Text="የይለፍ ቃል" /></td>
                    <td><telerik:RadTextBox ID="txtPassword" runat="server" TextMode="Password" /></td></tr>
            </table>
            <asp:Label ID="lblMessage" runat="server" />
            <asp:Button ID="btnLogin" runat="server" Text="ግባ" OnClick="btnLogin_Click" />
        </asp:Panel>
    </form>
</body>
</html>
