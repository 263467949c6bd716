<%@ Page Language="C#" MasterPageFile="~/Template.Master" Inherits="WakeMeUp.Recados" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderConteudo" runat="server">
    <p>
        <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButtonPerfil_Click">Perfil</asp:LinkButton>
        <asp:LinkButton ID="LinkButton2" runat="server" OnClick="LinkButtonDieta_Click">Dieta</asp:LinkButton>
        <asp:LinkButton ID="LinkButton3" runat="server" OnClick="LinkButtonAtividades_Click">Atividades</asp:LinkButton>
        <asp:LinkButton ID="LinkButton4" runat="server" OnClick="LinkButtonRecados_Click">Recados</asp:LinkButton>
        <asp:LinkButton ID="LinkButton5" runat="server" OnClick="LinkButtonEditarPerfil_Click">Editar perfil</asp:LinkButton>
    </p>
</asp:Content>
