<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="_Default" %>
<%-- Stand-in for the site's sign-in: it only puts the ids typed into the session. --%>
<html>
<head runat="server">
    <title>Sign in</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr>
                <td>Admin user id</td>
                <td><asp:TextBox ID="txtUserAdminId" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td>Role id</td>
                <td><asp:TextBox ID="txtUserAdminRoleID" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td>Product id (optional)</td>
                <td><asp:TextBox ID="txtSetChildPro_Id" runat="server"></asp:TextBox></td>
            </tr>
        </table>
        <asp:Button ID="btnSignIn" runat="server" Text="Sign in" OnClick="btnSignIn_Click" />
    </form>
</body>
</html>
