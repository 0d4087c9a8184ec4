<%@ Page Title="Rooms" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="RoomBookingUI.Rooms" %>
<%@ Register Src="~/ucRoomEdit.ascx" TagName="ucRoomEdit" TagPrefix="uc" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Rooms</h2>
    <asp:Label ID="lblInfo" runat="server" ForeColor="Red" /><br />
    <asp:LinkButton ID="lkbtnAddNew" runat="server" Text="Add new" OnClick="lkbtnAddNew_Click" />
    <asp:GridView ID="gvRoom" runat="server" AutoGenerateColumns="false" OnRowCommand="gvRoom_RowCommand"
        OnRowCreated="gvRoom_RowCreated" OnRowDataBound="gvRoom_OnRowdataBound" OnPageIndexChanging="gvRoom_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="RoomID" HeaderText="ID" />
            <asp:BoundField DataField="RoomTypeID" HeaderText="Room Type ID" />
            <asp:TemplateField HeaderText="Room Type">
                <ItemTemplate><asp:Label ID="lblRoomType" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="RoomName" HeaderText="Name" />
            <asp:BoundField DataField="RoomDesc" HeaderText="Description" />
            <asp:BoundField DataField="Capacity" HeaderText="Capacity" />
            <asp:BoundField DataField="AirConditioned" HeaderText="Air Conditioned" />
            <asp:TemplateField HeaderText="Air Conditioned">
                <ItemTemplate><asp:CheckBox ID="chkAirConditioned" runat="server" Enabled="false" /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="PhoneExt1" HeaderText="Phone Ext 1" />
            <asp:BoundField DataField="PhoneExt2" HeaderText="Phone Ext 2" />
            <asp:BoundField DataField="VoipNo" HeaderText="VoIP No" />
            <asp:BoundField DataField="WebPage" HeaderText="Web Page" />
            <asp:BoundField DataField="Directions" HeaderText="Directions" />
            <asp:TemplateField HeaderText="Web Page">
                <ItemTemplate><asp:LinkButton ID="lkRoomWebPage" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Actions">
                <ItemTemplate>
                    <asp:ImageButton ID="imgbtnUpdate" runat="server" ImageUrl="~/Images/blank.gif" Width="16" Height="16" CommandName="Update_RoomType" AlternateText="Edit" ToolTip="Edit" />
                    <asp:ImageButton ID="imgbtnDelete" runat="server" ImageUrl="~/Images/blank.gif" Width="16" Height="16" CommandName="Delete_RoomType" AlternateText="Delete" ToolTip="Delete" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <input type="button" id="dummy" runat="server" style="display:none" />
    <ajaxToolkit:ModalPopupExtender ID="MPE" runat="server" TargetControlID="dummy" PopupControlID="pnlRoomEdit" BackgroundCssClass="modalBackground" />
    <asp:Panel ID="pnlRoomEdit" runat="server">
        <uc:ucRoomEdit ID="ucRoomEdit1" runat="server" />
    </asp:Panel>
</asp:Content>
