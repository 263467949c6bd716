<%@ Page Language="C#" MasterPageFile="~/Template.Master" Inherits="WakeMeUp.Perfil" %>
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
        <asp:Label ID="LabelSaudacaoUsuario" runat="server" />
    </p>
    <p>
        <asp:Label ID="LabelMotivacaoDoDia" runat="server" Text="Motivação do dia: " />
        <asp:Literal ID="TextoMotivacional" runat="server" />
    </p>
    <p>
        IMC: <asp:Label ID="LabelIMC" runat="server" />
        <asp:Label ID="LabelResultadoIMC" runat="server" />
        <asp:Label ID="LabelSeuPesoIdealEh" runat="server" />
        <asp:Label ID="LabelPesoIdeal" runat="server" />
    </p>
    <p>
        Novo peso <asp:TextBox ID="TextBoxNovoPeso" runat="server" /> kg
        <asp:RequiredFieldValidator runat="server" ControlToValidate="TextBoxNovoPeso" ValidationGroup="Peso" Display="Dynamic" Text="Informe o peso" />
        <asp:CompareValidator runat="server" ControlToValidate="TextBoxNovoPeso" ValidationGroup="Peso" Display="Dynamic" Operator="DataTypeCheck" Type="Double" EnableClientScript="false" Text="Valor inválido" />
        <asp:Button ID="ButtonAlterarPeso" runat="server" ValidationGroup="Peso" Text="Adicionar peso" OnClick="ButtonAdicionarPeso_Click" />
    </p>
</asp:Content>
