<%@ Page Language="C#" MasterPageFile="~/Template.Master" Inherits="WakeMeUp.Dieta" %>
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
        <asp:DropDownList ID="DropDownList1" runat="server" />
        Quantidade <asp:TextBox ID="TextBox1" runat="server" />
        <asp:RequiredFieldValidator runat="server" ControlToValidate="TextBox1" ValidationGroup="Alimento" Display="Dynamic" Text="Informe a quantidade" />
        <asp:CompareValidator runat="server" ControlToValidate="TextBox1" ValidationGroup="Alimento" Display="Dynamic" Operator="DataTypeCheck" Type="Integer" Text="Valor inválido" />
        <asp:Button ID="Button1" runat="server" ValidationGroup="Alimento" Text="Adicionar" OnClick="Button1_Click" />
    </p>
    <asp:GridView ID="GridView1" runat="server" />
    <asp:Literal ID="Literal" runat="server" />
    <p>
        Calorias <asp:TextBox ID="TextBoxConsumo" runat="server" />
        <asp:Button ID="ButtonAdicionarCardapio" runat="server" Text="Salvar refeição" OnClick="ButtonAdicionarCardapio_Click" />
    </p>
</asp:Content>
