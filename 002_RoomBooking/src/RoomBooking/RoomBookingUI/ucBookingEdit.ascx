<%@ Control Language="C#" AutoEventWireup="true" Inherits="RoomBookingUI.ucBookingEdit" %>
<h3>Booking</h3>
<table>
    <tr><td>ID</td><td><asp:Label ID="lblBookingID" runat="server" /></td></tr>
    <tr><td>Room</td><td><asp:DropDownList ID="ddlRoom" runat="server" /></td></tr>
    <tr><td>Date</td><td><asp:TextBox ID="txtBookDate" runat="server" />
        <asp:ImageButton ID="imgBookDate" runat="server" ImageUrl="~/Images/blank.gif" Width="16" Height="16" AlternateText="Calendar" ToolTip="Calendar" CausesValidation="false" OnClientClick="return false;" />
        <ajaxToolkit:CalendarExtender ID="ceBookDate" runat="server" TargetControlID="txtBookDate" PopupButtonID="imgBookDate" Format="dd/MM/yy" />
        <asp:CustomValidator ID="cvBookDate" runat="server" Text="*" ValidationGroup="BookingEdit" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtBookDate"
            ErrorMessage="Book Date" Text="*" ValidationGroup="BookingEdit" /></td></tr>
    <tr><td>From</td><td><asp:DropDownList ID="ddlTimeFrom" runat="server" /> To <asp:DropDownList ID="ddlTimeTo" runat="server" /></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtBookingDesc" runat="server" MaxLength="120" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtBookingDesc"
            ErrorMessage="Description" Text="*" ValidationGroup="BookingEdit" /></td></tr>
</table>
<asp:ValidationSummary ID="ValidationSummary1" runat="server" HeaderText="Please check:" ValidationGroup="BookingEdit" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" ValidationGroup="BookingEdit" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
<asp:Panel ID="pnlAttendees" runat="server">
    <h4>Attendees</h4>
    <asp:GridView ID="gvAttendees" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowCommand="gvAttendees_RowCommand"
        OnRowCreated="gvAttendees_RowCreated" OnRowDataBound="gvAttendees_OnRowdataBound" OnPageIndexChanging="gvAttendees_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="RoomAttendeeID" />
            <asp:BoundField DataField="BookingID" />
            <asp:BoundField DataField="Title" />
            <asp:BoundField DataField="FirstName" />
            <asp:BoundField DataField="LastName" />
            <asp:BoundField DataField="Email" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:CheckBox ID="chkSelectbooking" runat="server" />
                    <asp:Label ID="lblAttendeeDisplay" runat="server" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:DropDownList ID="ddlTitle" runat="server">
        <asp:ListItem>Mr</asp:ListItem>
        <asp:ListItem>Mrs</asp:ListItem>
        <asp:ListItem>Ms</asp:ListItem>
        <asp:ListItem>Dr</asp:ListItem>
    </asp:DropDownList>
    First name <asp:TextBox ID="txtFirstName" runat="server" MaxLength="50" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtFirstName"
        ErrorMessage="First name" Text="*" ValidationGroup="Attendee" />
    Last name <asp:TextBox ID="txtLastName" runat="server" MaxLength="50" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtLastName"
        ErrorMessage="Last name" Text="*" ValidationGroup="Attendee" />
    E-mail <asp:TextBox ID="txtEmail" runat="server" MaxLength="100" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtEmail"
        ErrorMessage="E-mail" Text="*" ValidationGroup="Attendee" />
    <asp:RegularExpressionValidator ID="regexEmailValid" runat="server" ControlToValidate="txtEmail"
        ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Invalid e-mail" Text="*" ValidationGroup="Attendee" />
    <asp:ValidationSummary ID="vsAttendee" runat="server" HeaderText="Please check:" ValidationGroup="Attendee" />
    <asp:Button ID="btnSaveAttendee" runat="server" Text="Add attendee" OnClick="btnSaveAttendee_Click" ValidationGroup="Attendee" />
    <asp:Button ID="btnRemvoveAttendee" runat="server" Text="Remove selected" OnClick="btnRemvoveAttendee_Click" CausesValidation="false" />
</asp:Panel>
