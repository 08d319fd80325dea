<%@ Page Title="የአባልነት ምዝገባ" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="Register.aspx.cs" Inherits="ZENNORIA.Account.Register" %>
<asp:Content ID="RegisterContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>የአባልነት ምዝገባ</h2>
    <asp:CreateUserWizard ID="RegisterUser" runat="server" RequireEmail="false" OnCreatedUser="RegisterUser_CreatedUser">
        <WizardSteps>
            <asp:CreateUserWizardStep ID="RegisterUserWizardStep" runat="server" />
            <asp:CompleteWizardStep runat="server" />
        </WizardSteps>
    </asp:CreateUserWizard>
</asp:Content>
