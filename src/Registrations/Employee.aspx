<%@ Page Title="ሠራተኛ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="Employee.aspx.cs" Inherits="ZENNORIA.Registrations.Employee" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="EmployeeContent" ContentPlaceHolderID="MainContent" runat="server">
    <table>
        <tr><td><asp:Label ID="lblEmpName" runat="server" Text="ስም" /></td>
            <td><asp:TextBox ID="txtName" runat="server" OnTextChanged="txtName_TextChanged" /></td></tr>
        <tr><td><asp:Label ID="lblImage" runat="server" Text="ፎቶ" /></td>
            <td><asp:FileUpload ID="imgUpload" runat="server" />
                <asp:Button ID="btnPreview" runat="server" Text="አሳይ" OnClick="btnPreview_Click" /></td></tr>
    </table>
    <telerik:RadGrid ID="gridEmployeePhoto" runat="server" AutoGenerateColumns="false">
        <MasterTableView>
            <Columns>
                <telerik:GridBoundColumn DataField="ImageName" UniqueName="ImageName" HeaderText="ስም" />
                <telerik:GridBoundColumn DataField="employeePhoto" UniqueName="employeePhoto" HeaderText="ፎቶ" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:Button ID="btnSave" runat="server" Text="መዝግብ" OnClick="btnSubmit_Click" />
    <asp:ListBox ID="lbxEmployeeList" runat="server" Rows="10" AutoPostBack="true" OnSelectedIndexChanged="lbxEmployeeList_SelectedIndexChanged" />
    <telerik:RadNotification ID="RadNotification1" runat="server" />
</asp:Content>
