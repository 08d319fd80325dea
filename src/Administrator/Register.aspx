<%@ Page Title="ተጠቃሚዎች" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="Register.aspx.cs" Inherits="ZENNORIA.Administrator.Register" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="RegisterContent" ContentPlaceHolderID="MainContent" runat="server">
    <telerik:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1" SelectedIndex="0">
        <Tabs>
            <telerik:RadTab Text="ተጠቃሚዎች" Value="Users" Selected="true" />
            <telerik:RadTab Text="ሚናዎች" Value="Roles" />
        </Tabs>
    </telerik:RadTabStrip>
    <telerik:RadMultiPage ID="RadMultiPage1" runat="server" SelectedIndex="0">
        <telerik:RadPageView ID="RadPageView1" runat="server">
            <asp:Panel ID="pnlUserRegistration" runat="server">
                <telerik:RadListBox ID="lbxRegstration" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lbxRegstration_SelectedIndexChanged" />
                <table>
                    <tr><td><asp:Label ID="Label43" runat="server" Text="የአገልጋይ ስም" /></td>
                        <td><telerik:RadComboBox ID="cbxAgelgayFullName" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="Label6" runat="server" Text="የተጠቃሚ አይነት" /></td>
                        <td><telerik:RadComboBox ID="cmbTypeOfUser" runat="server" /><asp:Label ID="Label41" runat="server" Text="*" /></td></tr>
                    <tr><td><asp:Label ID="Label44" runat="server" Text="የተጠቃሚ መለያ" /></td>
                        <td><telerik:RadTextBox ID="txtUserNameRegistraton" runat="server" /><asp:Label ID="Label47" runat="server" Text="*" /></td></tr>
                    <tr><td><asp:Label ID="Label45" runat="server" Text="የይለፍ ቃል" /></td>
                        <td><telerik:RadTextBox ID="txtPasswordRegistration" runat="server" TextMode="Password" /><asp:Label ID="Label48" runat="server" Text="*" /></td></tr>
                    <tr><td><asp:Label ID="Label46" runat="server" Text="የይለፍ ቃል ያረጋግጡ" /></td>
                        <td><telerik:RadTextBox ID="txtConfirmPasswordRegistration" runat="server" TextMode="Password" /><asp:Label ID="Label49" runat="server" Text="*" /></td></tr>
                </table>
                <asp:Button ID="btnClear" runat="server" Text="አጽዳ" OnClick="btnClear_Click" />
                <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSave_Click" />
                <asp:Button ID="btnDeleteUser" runat="server" Text="አጥፋ" OnClick="btnDelete_Click" />
            </asp:Panel>
        </telerik:RadPageView>
        <telerik:RadPageView ID="RadPageView2" runat="server">
            <asp:Panel ID="pnlSetPassword" runat="server">
                <asp:ListBox ID="lbxRoleInformation" runat="server" Rows="8" AutoPostBack="true" OnSelectedIndexChanged="lbxRoleInformation_SelectedIndexChanged1" />
                <table>
                    <tr><td><asp:Label ID="Label7" runat="server" Text="ሚና" /></td>
                        <td><telerik:RadTextBox ID="txtRole" runat="server" /><asp:Label ID="Label34" runat="server" Text="*" /></td></tr>
                    <tr><td><asp:Label ID="Label8" runat="server" Text="መግለጫ" /></td>
                        <td><telerik:RadTextBox ID="txtDescription" runat="server" TextMode="MultiLine" /></td></tr>
                    <tr><td><asp:Label ID="Label50" runat="server" Text="ፈጣሪ" /></td>
                        <td><telerik:RadTextBox ID="txtCreator" runat="server" Enabled="false" /></td></tr>
                </table>
                <asp:Button ID="btnCancelRole" runat="server" Text="አጽዳ" OnClick="btnCancelRole_Click" />
                <asp:Button ID="btnCreateRole" runat="server" Text="ፍጠር" OnClick="btnCreateRole_Click" />
                <asp:Button ID="btnUpdateRole" runat="server" Text="አሻሽል" OnClick="btnUpdateRole_Click1" />
                <asp:Button ID="btnDeleteRole" runat="server" Text="አጥፋ" OnClick="btnDeleteRole_Click" />
                <asp:Label ID="lblMessage" runat="server" />
            </asp:Panel>
        </telerik:RadPageView>
    </telerik:RadMultiPage>
    <telerik:RadNotification ID="RadNotification1" runat="server" />
    <telerik:RadToolTip ID="RadToolTip1" runat="server">
        <asp:Label ID="Label42" runat="server" Text="ተጠቃሚውን ማጥፋት ይፈልጋሉ?" />
        <asp:Button ID="btnYes" runat="server" Text="አዎ" OnClick="btnYes_Click" />
        <asp:Button ID="btnNo" runat="server" Text="አይ" OnClick="btnNo_Click" />
    </telerik:RadToolTip>
    <telerik:RadToolTip ID="RadToolTip2" runat="server">
        <asp:Label ID="Label51" runat="server" Text="ሚናውን ማጥፋት ይፈልጋሉ?" />
        <asp:Button ID="btnYesRole" runat="server" Text="አዎ" OnClick="btnYesRole_Click" />
        <asp:Button ID="btnNoRole" runat="server" Text="አይ" OnClick="btnNoRole_Click" />
    </telerik:RadToolTip>
</asp:Content>
