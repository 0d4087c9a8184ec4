<%@ Control Language="C#" AutoEventWireup="true" Inherits="RoomBookingUI.ucRoomEdit" %>
<h3>Room</h3>
<table>
    <tr><td>ID</td><td><asp:Label ID="lblRoomID" runat="server" /></td></tr>
    <tr><td>Room Type</td><td><asp:DropDownList ID="ddlRoomType" runat="server" /></td></tr>
    <tr><td>Name</td><td><asp:TextBox ID="txtRoomName" runat="server" MaxLength="50" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtRoomName"
            ErrorMessage="Room Name" Text="*" ValidationGroup="RoomEdit" />
        <asp:CustomValidator ID="cvRoomTypeDesc" runat="server" Text="*" ValidationGroup="RoomEdit" /></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtRoomDesc" runat="server" MaxLength="100" /></td></tr>
    <tr><td>Directions</td><td><asp:TextBox ID="txtDirections" runat="server" MaxLength="500" /></td></tr>
    <tr><td>Capacity</td><td><asp:TextBox ID="txtCapacity" runat="server" MaxLength="9" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtCapacity"
            ErrorMessage="Capacity" Text="*" ValidationGroup="RoomEdit" />
        <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender4" runat="server" TargetControlID="txtCapacity" FilterType="Numbers" /></td></tr>
    <tr><td>Air Conditioned</td><td><asp:CheckBox ID="chkAirConditioned" runat="server" /></td></tr>
    <tr><td>Phone Ext 1</td><td><asp:TextBox ID="txtPhoneExt1" runat="server" MaxLength="50" /></td></tr>
    <tr><td>Phone Ext 2</td><td><asp:TextBox ID="txtPhoneExt2" runat="server" MaxLength="50" /></td></tr>
    <tr><td>VoIP No</td><td><asp:TextBox ID="txtVoipNo" runat="server" MaxLength="50" /></td></tr>
    <tr><td>Web Page</td><td><asp:TextBox ID="txtWebPage" runat="server" MaxLength="50" /></td></tr>
</table>
<asp:ValidationSummary ID="ValidationSummary1" runat="server" HeaderText="Please check:" ValidationGroup="RoomEdit" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" ValidationGroup="RoomEdit" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
