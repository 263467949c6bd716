<%@ Page Language="C#" MasterPageFile="~/Template.Master" Inherits="WakeMeUp.Atividades" %>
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
        <asp:DropDownList ID="DropDownListAtividades" runat="server" />
        <asp:DropDownList ID="DropDownListIntensidade" runat="server" />
        Duração <asp:TextBox ID="TextBoxDuracao" runat="server" /> min
        <asp:RequiredFieldValidator runat="server" ControlToValidate="TextBoxDuracao" ValidationGroup="Atividade" Display="Dynamic" Text="Informe a duração" />
        <asp:CompareValidator runat="server" ControlToValidate="TextBoxDuracao" ValidationGroup="Atividade" Display="Dynamic" Operator="DataTypeCheck" Type="Integer" Text="Valor inválido" />
        <asp:Button ID="ButtonAdicionar" runat="server" ValidationGroup="Atividade" Text="Adicionar" OnClick="ButtonAdicionar_Click" />
    </p>
    <asp:GridView ID="GridViewAtividades" runat="server" />
    <p>
        Calorias <asp:TextBox ID="TextBoxConsumo" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="Salvar" OnClick="Button1_Click" />
    </p>
</asp:Content>
