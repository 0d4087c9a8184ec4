<%@ Page Title="Room Types" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="RoomBookingUI.RoomTypes" %>
<%@ Register Src="~/ucRoomTypeEdit.ascx" TagName="ucRoomTypeEdit" TagPrefix="uc" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Room Types</h2>
    <asp:Label ID="lblInfo" runat="server" ForeColor="Red" /><br />
    <asp:LinkButton ID="lkbtnAddNew" runat="server" Text="Add new" OnClick="lkbtnAddNew_Click" />
    <asp:GridView ID="gvRoomType" runat="server" AutoGenerateColumns="false" OnRowCommand="gvRoomType_RowCommand"
        OnRowCreated="gvRoomType_RowCreated" OnRowDataBound="gvRoomType_OnRowdataBound" OnPageIndexChanging="gvRoomType_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="RoomTypeID" HeaderText="ID" />
            <asp:BoundField DataField="RoomTypeName" HeaderText="Name" />
            <asp:BoundField DataField="RoomTypeDesc" HeaderText="Description" />
            <asp:TemplateField HeaderText="Actions">
                <ItemTemplate>
                    <asp:ImageButton ID="imgbtnUpdate" runat="server" ImageUrl="~/Images/blank.gif" Width="16" Height="16" CommandName="Update_RoomType" AlternateText="Edit" ToolTip="Edit" />
                    <asp:ImageButton ID="imgbtnDelete" runat="server" ImageUrl="~/Images/blank.gif" Width="16" Height="16" CommandName="Delete_RoomType" AlternateText="Delete" ToolTip="Delete" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <input type="button" id="dummy" runat="server" style="display:none" />
    <ajaxToolkit:ModalPopupExtender ID="MPE" runat="server" TargetControlID="dummy" PopupControlID="pnlRoomTypeEdit" BackgroundCssClass="modalBackground" />
    <asp:Panel ID="pnlRoomTypeEdit" runat="server">
        <uc:ucRoomTypeEdit ID="ucRoomTypeEdit1" runat="server" />
    </asp:Panel>
</asp:Content>
