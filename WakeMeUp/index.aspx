<%@ Page Language="C#" MasterPageFile="~/Template.Master" Inherits="WakeMeUp.index" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderlogin" runat="server">
    <p>
        Login <asp:TextBox ID="TextBoxLogin" runat="server" />
        Senha <asp:TextBox ID="TextBoxSenha" runat="server" TextMode="Password" />
        <asp:Button ID="Button1" runat="server" Text="Entrar" OnClick="Button1_Click" />
        <asp:Label ID="LabelErro" runat="server" />
    </p>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderConteudo" runat="server">
    <p>
        Nome <asp:TextBox ID="TextBoxNome" runat="server" /><br />
        Sobrenome <asp:TextBox ID="TextBoxSobrenome" runat="server" /><br />
        E-mail <asp:TextBox ID="TextBoxEmail" runat="server" /><br />
        Login <asp:TextBox ID="TextBoxloginCadastro" runat="server" /><br />
        Senha <asp:TextBox ID="TextBoxSenhaCadastro" runat="server" TextMode="Password" /><br />
        Peso <asp:TextBox ID="TextBoxPeso" runat="server" /> kg
        <asp:RequiredFieldValidator runat="server" ControlToValidate="TextBoxPeso" ValidationGroup="Cadastro" Display="Dynamic" Text="Informe o peso" />
        <asp:CompareValidator runat="server" ControlToValidate="TextBoxPeso" ValidationGroup="Cadastro" Display="Dynamic" Operator="DataTypeCheck" Type="Double" EnableClientScript="false" Text="Valor inválido" /><br />
        Altura <asp:TextBox ID="TextBoxAltura" runat="server" /> m
        <asp:RequiredFieldValidator runat="server" ControlToValidate="TextBoxAltura" ValidationGroup="Cadastro" Display="Dynamic" Text="Informe a altura" />
        <asp:CompareValidator runat="server" ControlToValidate="TextBoxAltura" ValidationGroup="Cadastro" Display="Dynamic" Operator="DataTypeCheck" Type="Double" EnableClientScript="false" Text="Valor inválido" /><br />
        <asp:RadioButton ID="RadioButtonMasc" runat="server" GroupName="Sexo" Text="Masculino" />
        <asp:RadioButton ID="RadioButtonFem" runat="server" GroupName="Sexo" Text="Feminino" Checked="true" /><br />
        <asp:Button ID="ButtonCadastrar" runat="server" ValidationGroup="Cadastro" Text="Cadastrar" OnClick="ButtonCadastrar_Click" />
    </p>
</asp:Content>
