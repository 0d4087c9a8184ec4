<%@ Page Title="Bookings" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="RoomBookingUI.Bookings" %>
<%@ Register Src="~/ucBookingEdit.ascx" TagName="ucBookingEdit" TagPrefix="uc" %>
<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Bookings</h2>
    <asp:RadioButtonList ID="rdWeekView" runat="server" RepeatDirection="Horizontal" AutoPostBack="true"
        OnSelectedIndexChanged="rdWeekView_SelectedIndexChanged">
        <asp:ListItem Value="1" Text="1 week" Selected="True" />
        <asp:ListItem Value="2" Text="2 weeks" />
    </asp:RadioButtonList>
    <asp:LinkButton ID="lbtnPrevWeek" runat="server" Text="&lt; Previous week" OnClick="lbtnPrevWeek_Click" />
    <asp:LinkButton ID="lbtnThisWeek" runat="server" Text="This week" OnClick="lbtnThisWeek_Click" />
    <asp:LinkButton ID="lbtnNextWeek" runat="server" Text="Next week &gt;" OnClick="lbtnNextWeek_Click" />
    Room: <asp:DropDownList ID="ddlRoom" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRoom_SelectedIndexChanged" />
    <asp:Button ID="btnNew" runat="server" Text="New" OnClick="btnNew_Click" />
    <DayPilot:DayPilotCalendar ID="DayPilotCalendar1" runat="server" DataStartField="BookDateFrom" DataEndField="BookDateTo"
        DataTextField="BookingNotes" DataValueField="BookingID" BubbleID="DayPilotBubble1"
        OnBeforeEventRender="DayPilotCalendar1_BeforeEventRender" OnTimeRangeSelected="DayPilotCalendar1_TimeRangeSelected"
        OnEventSelect="DayPilotCalendar1_EventSelect" OnEventDoubleClick="DayPilotCalendar1_EventDoubleClick"
        OnEventMove="DayPilotCalendar1_EventMove" OnEventResize="DayPilotCalendar1_EventResize"
        OnEventDelete="DayPilotCalendar1_EventDelete" OnCommand="DayPilotCalendar1_Command" />
    <DayPilot:DayPilotBubble ID="DayPilotBubble1" runat="server" OnRenderContent="DayPilotBubble1_RenderContent" />
    <input type="button" id="dummy" runat="server" style="display:none" />
    <ajaxToolkit:ModalPopupExtender ID="MPE" runat="server" TargetControlID="dummy" PopupControlID="pnlBookingEdit" BackgroundCssClass="modalBackground" />
    <asp:Panel ID="pnlBookingEdit" runat="server">
        <uc:ucBookingEdit ID="ucBookingEdit1" runat="server" />
    </asp:Panel>
</asp:Content>
