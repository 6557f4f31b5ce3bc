<%@ Page Language="C#" MasterPageFile="~/Admin/InnerAdminMaster.master" AutoEventWireup="true" CodeFile="AdminProductMaster.aspx.cs"
    Inherits="Admin_AdminProductMaster" Title="" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table style="width: 800px;" align="center">
        <tr>
            <td>Product</td>
            <td>
                <asp:TextBox ID="txtProduct" runat="server" Width="300px"></asp:TextBox>
            </td>
        </tr>
        <tr>
            <td>Parent</td>
            <td>
                <asp:DropDownList ID="ddlshowParent" runat="server" Width="200px">
                </asp:DropDownList>
            </td>
        </tr>
        <tr>
            <td>Has Child</td>
            <td>
                <asp:DropDownList ID="ddlHasChild" runat="server" Width="100px" OnSelectedIndexChanged="ddlHasChild_SelectedIndexChanged">
                    <asp:ListItem Value="0">-----Select-----</asp:ListItem>
                    <asp:ListItem Value="True">Yes</asp:ListItem>
                    <asp:ListItem Value="False">No</asp:ListItem>
                </asp:DropDownList>
            </td>
        </tr>
        <tr>
            <td>Has Size</td>
            <td>
                <asp:DropDownList ID="ddlhasSize" runat="server" Width="100px" AutoPostBack="true"
                    OnSelectedIndexChanged="ddlhasSize_SelectedIndexChanged">
                    <asp:ListItem Value="0">-----Select-----</asp:ListItem>
                    <asp:ListItem Value="True">Yes</asp:ListItem>
                    <asp:ListItem Value="False">No</asp:ListItem>
                </asp:DropDownList>
            </td>
        </tr>
        <tr>
            <td>Description</td>
            <td>
                <asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Height="105px"
                    Width="709px"></asp:TextBox>
            </td>
        </tr>
    </table>
    <asp:Panel ID="pnlFeatures" runat="server" Visible="False">
        <table style="width: 800px;" align="center">
            <tr>
                <td colspan="2">Features</td>
            </tr>
            <tr>
                <td colspan="2">
                    <asp:GridView ID="GrdFeatures" runat="server" CssClass="Gridview " PageSize="10" Width="80%" AllowPaging="true">
                    </asp:GridView>
                </td>
            </tr>
            <tr>
                <td>Product Code</td>
                <td>
                    <asp:TextBox ID="txtProductCode" runat="server"></asp:TextBox>
                </td>
            </tr>
        </table>
    </asp:Panel>
</asp:Content>
