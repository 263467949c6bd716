<%@ Page Language="C#" Inherits="WakeMeUp.Default" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>WakeMeUp</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="Button1" runat="server" Text="Fechar" OnClick="Close" />
    </form>
</body>
</html>
