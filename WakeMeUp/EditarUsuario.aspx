<%@ Page Language="C#" MasterPageFile="~/Template.Master" Inherits="WakeMeUp.EditarUsuario" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderConteudo" runat="server">
    <p>
        <asp:Image ID="Image1" runat="server" />
        <asp:Label ID="LabelNomePerfil" runat="server" />
        <asp:Label ID="LabelDescricaoUsuario" runat="server" />
    </p>
    <p>
        <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButtonPerfil_Click">Perfil</asp:LinkButton>
        <asp:LinkButton ID="LinkButton2" runat="server" OnClick="LinkButtonDieta_Click">Dieta</asp:LinkButton>
        <asp:LinkButton ID="LinkButton3" runat="server" OnClick="LinkButtonAtividades_Click">Atividades</asp:LinkButton>
        <asp:LinkButton ID="LinkButton4" runat="server" OnClick="LinkButtonRecados_Click">Recados</asp:LinkButton>
        <asp:LinkButton ID="LinkButton5" runat="server" OnClick="LinkButtonEditarPerfil_Click">Editar perfil</asp:LinkButton>
    </p>
    <p>
        <asp:Label ID="LabelEmail" runat="server" Text="E-mail" /> <asp:TextBox ID="TextBoxEmail" runat="server" /><br />
        <asp:Label ID="LabelNome" runat="server" Text="Nome" /> <asp:TextBox ID="TextBoxNome" runat="server" /><br />
        <asp:Label ID="LabelSobrenome" runat="server" Text="Sobrenome" /> <asp:TextBox ID="TextBoxSobrenome" runat="server" /><br />
        <asp:Label ID="LabelDataNascimento" runat="server" Text="Nascimento" /> <asp:TextBox ID="TextBoxDataNascimento" runat="server" /><br />
        <asp:Label ID="LabelAltura" runat="server" Text="Altura" /> <asp:TextBox ID="TextBoxAltura" runat="server" /> <asp:Label ID="LabelMetro" runat="server" Text="m" />
        <asp:RequiredFieldValidator runat="server" ControlToValidate="TextBoxAltura" ValidationGroup="Edicao" Display="Dynamic" Text="Informe a altura" />
        <asp:CompareValidator runat="server" ControlToValidate="TextBoxAltura" ValidationGroup="Edicao" Display="Dynamic" Operator="DataTypeCheck" Type="Double" EnableClientScript="false" Text="Valor inválido" /><br />
        <asp:Label ID="LabelPeso" runat="server" Text="Peso" /> <asp:TextBox ID="TextBoxPeso" runat="server" /> <asp:Label ID="LabelKilo" runat="server" Text="kg" /><br />
        <asp:Label ID="LabelFoto" runat="server" Text="Foto" /> <asp:FileUpload ID="FileUpload1" runat="server" /><br />
        <asp:Button ID="Button1" runat="server" ValidationGroup="Edicao" Text="Salvar" OnClick="ButtonSalvar_Click" />
    </p>
</asp:Content>
