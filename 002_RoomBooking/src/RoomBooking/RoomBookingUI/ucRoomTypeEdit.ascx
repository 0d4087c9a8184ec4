<%@ Control Language="C#" AutoEventWireup="true" Inherits="RoomBookingUI.ucRoomTypeEdit" %>
<h3>Room Type</h3>
<table>
    <tr><td>ID</td><td><asp:Label ID="lblRoomTypeID" runat="server" /></td></tr>
    <tr><td>Name</td><td><asp:TextBox ID="txtRoomTypeName" runat="server" MaxLength="50" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtRoomTypeName"
            ErrorMessage="Room Type Name" Text="*" ValidationGroup="RoomTypeEdit" />
        <asp:CustomValidator ID="cvRoomTypeDesc" runat="server" Text="*" ValidationGroup="RoomTypeEdit" /></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtRoomTypeDesc" runat="server" MaxLength="100" /></td></tr>
</table>
<asp:ValidationSummary ID="ValidationSummary1" runat="server" HeaderText="Please check:" ValidationGroup="RoomTypeEdit" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" ValidationGroup="RoomTypeEdit" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
