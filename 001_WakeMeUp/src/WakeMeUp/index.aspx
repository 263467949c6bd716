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
        Peso <asp:TextBox ID="TextBoxPeso" runat="server" /> kg<br />
        Altura <asp:TextBox ID="TextBoxAltura" runat="server" /> m<br />
        <asp:RadioButton ID="RadioButtonMasc" runat="server" GroupName="Sexo" Text="Masculino" />
        <asp:RadioButton ID="RadioButtonFem" runat="server" GroupName="Sexo" Text="Feminino" Checked="true" /><br />
        <asp:Button ID="ButtonCadastrar" runat="server" Text="Cadastrar" OnClick="ButtonCadastrar_Click" />
    </p>
</asp:Content>
