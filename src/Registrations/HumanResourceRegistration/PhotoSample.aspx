<%@ Page Title="ፎቶ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="PhotoSample.aspx.cs" Inherits="ZENNORIA.Registrations.HumanResourceRegistration.PhotoSample" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<asp:Content ID="PhotoContent" ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <Triggers>
            <asp:PostBackTrigger ControlID="btnPreview" />
        </Triggers>
        <ContentTemplate>
            <asp:Panel ID="Panel2" runat="server">
                <table>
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
                <asp:Button ID="btnSave" runat="server" Text="ቀጥል" OnClick="btnSubmit_Click" />
            </asp:Panel>
            <telerik:RadNotification ID="RadNotification1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
