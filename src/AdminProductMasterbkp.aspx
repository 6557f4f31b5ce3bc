<%@ Page Language="C#" MasterPageFile="~/Admin/InnerAdminMaster.master" AutoEventWireup="true" CodeFile="AdminProductMasterbkp.aspx.cs"
    Inherits="Admin_AdminProductMasterbkp" Title="" MaintainScrollPositionOnPostBack="true"  %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table style="width: 800px;" align="center">
                <tr>
                    <td>
                        <asp:Label ID="lblProd" runat="server" Text="Product"></asp:Label>
                    </td>
                    <td>
                        <asp:TextBox ID="txtProduct" runat="server" Width="300px"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Label ID="lblParent" runat="server" Text="Parent"></asp:Label>
                    </td>
                    <td>
                        <asp:DropDownList ID="ddlshowParent" runat="server" Width="200px">
                        </asp:DropDownList>
                        
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Label ID="Label1" runat="server" Text="Has Child"></asp:Label>
                    </td>
                    <td>
                        <asp:DropDownList ID="ddlHasChild" runat="server" Width="100px" OnSelectedIndexChanged="ddlHasChild_SelectedIndexChanged">
                            <asp:ListItem Value="0">-----Select-----</asp:ListItem>
                            <asp:ListItem Value="True">Yes</asp:ListItem>
                            <asp:ListItem Value="False">No</asp:ListItem>
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Label ID="Label2" runat="server" Text="Has Size"></asp:Label>
                    </td>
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
                    <td>
                        <asp:Label ID="Label6" runat="server" Text="Description"></asp:Label>
                    </td>
                    <td>
                        <asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Height="105px"
                            Width="709px"></asp:TextBox>
                    </td>
                </tr>
            </table>
            <asp:Panel ID="pnlFeatures" runat="server" Visible="False">
                <table style="width: 800px;" align="center">
                    <tr>
                        <td colspan="2">
                            <asp:Label ID="Label3" runat="server" Text="Features"></asp:Label>
                        </td>
                    </tr>
                    <tr>
                        <td colspan="2">
                            <asp:GridView ID="GrdFeatures" runat="server" AutoGenerateColumns="False"
                                CssClass="Gridview " PageSize="10" Width="80%" AllowPaging="true">
                                <Columns>
                                    <asp:TemplateField HeaderText="Delete">
                                        <ItemTemplate>
                                            <asp:ImageButton ID="imgbtn1" ImageUrl="~/images/ico_delete.gif" runat="server" ImageAlign="Middle" />
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Center" Width="2%" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Image">
                                        <ItemTemplate>
                                            <asp:ImageButton ID="ImgBanner" AlternateText="BannerImage" runat="server" />
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Center" Width="20%" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Text">
                                        <ItemTemplate>
                                            <asp:Label ID="lblDescription" runat="server" />
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Center" Width="62%" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Move Up">
                                        <ItemTemplate>
                                            <asp:Button ID="btnup" runat="server" Text="Up" CommandArgument="-1" />
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Center" Width="8%" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Move Down">
                                        <ItemTemplate>
                                            <asp:Button ID="btndown" runat="server" Text="Down" CommandArgument="1" />
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Center" Width="8%" />
                                    </asp:TemplateField>
                                </Columns>
                            </asp:GridView>
                        </td>
                    </tr>
                    <tr>
                        <td colspan="2">
                            <asp:Label ID="Label4" runat="server" Text="Optional Features"></asp:Label>
                        </td>
                    </tr>
                    <tr>
                        <td colspan="2">
                            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False"
                                CssClass="Gridview " PageSize="10" Width="80%" AllowPaging="true">
                                <Columns>
                                    <asp:TemplateField HeaderText="Delete">
                                        <ItemTemplate>
                                            <asp:ImageButton ID="imgbtn1" ImageUrl="~/images/ico_delete.gif" runat="server" ImageAlign="Middle" />
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Center" Width="2%" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Image">
                                        <ItemTemplate>
                                            <asp:ImageButton ID="ImgBanner" AlternateText="BannerImage" runat="server" />
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Center" Width="20%" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Text">
                                        <ItemTemplate>
                                            <asp:Label ID="lblOptnDescription" runat="server" />
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Center" Width="62%" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Move Up">
                                        <ItemTemplate>
                                            <asp:Button ID="btnup" runat="server" Text="Up" CommandArgument="-1" />
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Center" Width="8%" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Move Down">
                                        <ItemTemplate>
                                            <asp:Button ID="btndown" runat="server" Text="Down" CommandArgument="1" />
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Center" Width="8%" />
                                    </asp:TemplateField>
                                </Columns>
                            </asp:GridView>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            <asp:Label ID="Label5" runat="server" Text="Product Code"></asp:Label>
                        </td>
                        <td>
                            <asp:TextBox ID="txtProductCode" runat="server"></asp:TextBox>
                        </td>
                    </tr>
                </table>
            </asp:Panel>
            
       
</asp:Content>
<asp:Content runat="server" ID="head" ContentPlaceHolderID="head">
</asp:Content>
