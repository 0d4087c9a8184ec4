/*
 * Runs the room booking calendar page: a room drop-down picks which room's bookings fill a
 * DayPilot calendar, and week links and a week-count radio list set the visible range. Calendar
 * moves, resizes and deletes go through HandleCalenderBookingChanges, which saves the booking,
 * emails its attendees and redraws the calendar. Creating or editing a booking goes to the booking
 * editor user control, shown in a modal popup. Nearly every handler finishes with LoadBookings,
 * which rebinds the calendar from the database using the current room and week settings, so it
 * must run after any change to StartDate or the room selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;

using DayPilot.Web.Ui.Enums;
using DayPilot.Web.Ui.Events.Bubble;
using DayPilot.Web.Ui.Events.Scheduler;
using DayPilot.Utils;

using MyGeneration.dOOdads;
using AppGlobals;
using RoomBooking.BLL;
using RoomBooking.DAL;

namespace RoomBookingUI
{
    public partial class Bookings : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Initial setup runs only on the first request; postbacks do not reset the calendar,
            // room list or popup here.
            if (!IsPostBack)
            {
                // The room list is bound before LoadBookings so that SelectedValue already holds
                // the first room; with no rooms the message uses an empty room name and
                // LoadBookings queries RoomID 0.
                LoadRoomList();

                pnlBookingEdit.Visible = false;
                MPE.Hide();

                DayPilotCalendar1.StartDate = Week.FirstDayOfWeek(DateTime.Today);                
                // LoadBookings overwrites Days right after this with the radio list value times
                // five.
                DayPilotCalendar1.Days = 5;
                DayPilotCalendar1.ShowAllDayEvents = true;
                DayPilotCalendar1.HeightSpec = HeightSpecEnum.Full;
                DayPilotCalendar1.WeekStarts = DayPilot.Web.Ui.Enums.WeekStartsEnum.Monday;
                DayPilotCalendar1.BusinessBeginsHour = 9;
                DayPilotCalendar1.BusinessEndsHour = 19;
                DayPilotCalendar1.Crosshair = DayPilot.Web.Ui.Events.CrosshairType.Both;
                DayPilotCalendar1.CellHeight = 30;

                LoadBookings(string.Format("Bookings loaded for {0}",(ddlRoom.SelectedItem == null ? string.Empty : ddlRoom.SelectedItem.Text)));
            }

            // Editor events are subscribed on every request, postbacks included, because the page
            // object and its subscriptions are rebuilt per request and these events only fire on
            // postbacks.
            ucBookingEdit1.SaveClicked += new EventHandler(ucBookingEdit1_SaveClicked);
            ucBookingEdit1.CancelClicked += new EventHandler(ucBookingEdit1_CancelClicked);

            ucBookingEdit1.AddAttendeeClicked += new EventHandler(ucBookingEdit1_AddAttendeeClicked);
            ucBookingEdit1.RemoveAttendeeClicked += new EventHandler(ucBookingEdit1_RemoveAttendeeClicked);
        }

        protected void ucExistingUserPackages2_UpgradePackageClicked(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Rebinds the calendar to every booking of the selected room and passes LoadingMessage to
        /// UpdateWithMessage.
        /// </summary>
        protected void LoadBookings(string LoadingMessage)
        {
            // An empty selected value, which happens when there are no rooms, becomes RoomID 0.
            int RoomID = ddlRoom.SelectedValue.Length > 0 ? Convert.ToInt32(ddlRoom.SelectedValue) : 0;
            // Each radio value counts five-day weeks: "1" gives 5 days and "2" gives 10; a
            // non-numeric value makes Convert.ToInt32 throw.
            int WeekViewCnt = Convert.ToInt32(rdWeekView.SelectedValue) * 5;
            
            RoomBooking.BLL.Booking Booking = new RoomBooking.BLL.Booking(AppGlobals.ConnectionStrings.cstrRoomData);

            DayPilotCalendar1.Days = WeekViewCnt;
            // Bookings are filtered only by room, not by date, so every row for that room is bound
            // and the calendar's own day range decides what appears.
            Booking.LoadByColumnValue("RoomID", RoomID.ToString(), RoomBooking.BLL.Booking.SearchType.Equals);
            
            DayPilotCalendar1.DataSource = Booking.DefaultView;
            DayPilotCalendar1.DataBind();            
            DayPilotCalendar1.UpdateWithMessage(LoadingMessage);
        }

        protected void DayPilotCalendar1_BeforeEventRender(object sender, BeforeEventRenderEventArgs e)
        {
            // Bookings whose event value equals "2" get a red duration bar, a light-yellow
            // background and a warning line placed before their text.
            if (e.Value == "2")
            {
                e.DurationBarColor = "red";
                e.BackgroundColor = "lightyellow";
                e.InnerHTML = "<i>WARNING: This is an unusual event.</i><br>" + e.InnerHTML;
            }
        }

        protected void DayPilotCalendar1_TimeRangeSelected(object sender, DayPilot.Web.Ui.Events.TimeRangeSelectedEventArgs e)
        {
            DateTime SelectedDateTime = e.Start;

            // A date later than yesterday means today or later, so a range earlier today is still
            // accepted; a range on any earlier day only redraws the calendar with a refusal
            // message.
            if (SelectedDateTime.Date > DateTime.Today.AddDays(-1))
            {
                MPE.Show();
                pnlBookingEdit.Visible = true;
                // Opens the editor for a new booking in the selected room, prefilled with the
                // dragged start and end.
                ucBookingEdit1.CreateNew(Convert.ToInt32(ddlRoom.SelectedValue), e.Start, e.End, false);
            }
            else
            {
                LoadBookings("New booking for Past date not possible");
            }
        }

        /// <summary>
        /// Applies a calendar drag, resize or delete to booking BookingID, emails the attendees and
        /// reloads the calendar. A BookingID of 0 or less skips the database and the email and only
        /// reloads, still reporting "Booking Re-scheduled".
        /// </summary>
        private void HandleCalenderBookingChanges(int BookingID, DateTime NewStartTime, DateTime NewEndTime, bool Delete)
        {
            RoomBooking.BLL.Booking Booking = new RoomBooking.BLL.Booking(AppGlobals.ConnectionStrings.cstrRoomData);
            // EmailAction feeds the calendar status message and EmailMessage the email wording;
            // they differ only for deletions, "Deleted" versus "Cancelled".
            String EmailAction = "Re-scheduled";
            string EmailMessage = "Re-scheduled";

            if (BookingID > 0)
            {

                Booking.LoadByPrimaryKey(BookingID);                

                // A second copy of the same booking is loaded so its room, attendee list and
                // details stay available after Booking is marked deleted; the deletion email is
                // built from this copy.
                RoomBooking.BLL.Booking LoadBooking = new RoomBooking.BLL.Booking(AppGlobals.ConnectionStrings.cstrRoomData);
                RoomBooking.BLL.Room Room = new RoomBooking.BLL.Room(AppGlobals.ConnectionStrings.cstrRoomData);
                List<RoomBooking.BLL.RoomAttendee> RoomAttendeeList = new List<RoomBooking.BLL.RoomAttendee>();

                LoadBooking.LoadByPrimaryKey(BookingID);
                Room = LoadBooking.GetRoom();
                RoomAttendeeList = LoadBooking.GetRoomAttendeeList();

                if (Delete)
                {
                    RoomBooking.BLL.RoomAttendee RA = new RoomAttendee(AppGlobals.ConnectionStrings.cstrRoomData);

                    // The booking's attendee rows are deleted and saved before the booking itself
                    // is deleted.
                    RA.LoadByColumnValue("BookingID",BookingID.ToString(),RoomBooking.BLL.RoomAttendee.SearchType.Equals);

                    // The do/while marks the current row before it first tests MoveNext, so this
                    // RowCount check keeps it from starting on an empty result.
                    if (RA.RowCount > 0)
                    {
                        do
                        {
                            RA.MarkAsDeleted();
                        }
                        while (RA.MoveNext());
                        RA.Save();
                    }

                    Booking.MarkAsDeleted();
                    Booking.Save();
                    
                    EmailAction = "Deleted";
                    EmailMessage = "Cancelled";
                }
                else
                {
                    // On a move or resize the new times are written and BookedBy becomes the
                    // current user without the domain prefix, so the email names whoever made the
                    // change.
                    Booking.BookDateFrom = NewStartTime;
                    Booking.BookDateTo = NewEndTime;
                    Booking.BookedBy = UserSettings.LoggedInUser(this.Page.User.Identity.Name);
                    Booking.Save();
                }

                // Attendees are emailed from the row that still holds data: the unmodified copy
                // for a delete, the updated row for a move or resize.
                AppGlobals.MailHelper.SendMeetingEmail(Room, Delete ? LoadBooking : Booking, RoomAttendeeList, EmailMessage);
            }

            LoadBookings(string.Format("Booking {0}",EmailAction));
        }
        protected void DayPilotCalendar1_EventDelete(object sender, DayPilot.Web.Ui.Events.EventDeleteEventArgs e)
        {
            // The delete path of HandleCalenderBookingChanges never reads the two times.
            HandleCalenderBookingChanges(Convert.ToInt32(e.Value), System.DateTime.Now, System.DateTime.Now, true);            
        }

        /// <summary>
        /// Fills the hover bubble for whichever calendar area raised it: an event shows its
        /// HTML-encoded text and times, a time header shows its range, and a cell shows its column
        /// id and range.
        /// </summary>
        protected void DayPilotBubble1_RenderContent(object sender, RenderEventArgs e)
        {
            if (e is RenderEventBubbleEventArgs)
            {
                RenderEventBubbleEventArgs ea = e as RenderEventBubbleEventArgs;

                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("<b>{0}</b><br />", Server.HtmlEncode(ea.Text));
                sb.AppendFormat("Start: {0}<br />", ea.Start);
                sb.AppendFormat("End: {0}<br />", ea.End);

                ea.InnerHTML = sb.ToString();
            }

            else if (e is RenderTimeBubbleEventArgs)
            {
                RenderTimeBubbleEventArgs ea = e as RenderTimeBubbleEventArgs;
                e.InnerHTML = "<b>Time header details</b><br />From:" + ea.Start + "<br />To: " + ea.End;
            }

            else if (e is RenderCellBubbleEventArgs)
            {
                RenderCellBubbleEventArgs ea = e as RenderCellBubbleEventArgs;
                e.InnerHTML = "<b>Cell details</b><br />Column:" + ea.ResourceId + "<br />From:" + ea.Start + "<br />To: " + ea.End;
            }

        }

        protected void DayPilotCalendar1_EventResize(object sender, DayPilot.Web.Ui.Events.EventResizeEventArgs e)
        {
            // Resize and move share the save-and-notify path, each passing the calendar's new
            // start and end.
            HandleCalenderBookingChanges(Convert.ToInt32(e.Value), e.NewStart, e.NewEnd, false);
            
        }

        protected void DayPilotCalendar1_EventSelect(object sender, DayPilot.Web.Ui.Events.DayPilotEventArgs e)
        {
            // The booking id comes from the first selected event rather than from e; the editor
            // loads that booking and is shown in the popup.
            int BookingID = Convert.ToInt32(DayPilotCalendar1.SelectedEvents[0].Value);

            MPE.Show();
            pnlBookingEdit.Visible = true;
            ucBookingEdit1.LoadData(BookingID); 
        }

        protected void DayPilotCalendar1_EventDoubleClick(object sender, DayPilot.Web.Ui.Events.DayPilotEventArgs e)
        {
            
        }

        protected void DayPilotCalendar1_EventMove(object sender, DayPilot.Web.Ui.Events.EventMoveEventArgs e)
        {
            HandleCalenderBookingChanges(Convert.ToInt32(e.Value), e.NewStart, e.NewEnd, false);           
        }

        protected void DayPilotCalendar1_Command(object sender, DayPilot.Web.Ui.Events.CommandEventArgs e)
        {
            // Takes the first event out of the calendar's selection, rebinds and reports that
            // event's text; with nothing selected the command does nothing.
            if (DayPilotCalendar1.SelectedEvents.Count > 0)
            {
                DayPilot.Web.Ui.Events.Common.EventInfo removed = DayPilotCalendar1.SelectedEvents[0];
                DayPilotCalendar1.SelectedEvents.RemoveAt(0);
                DayPilotCalendar1.DataBind();
                DayPilotCalendar1.UpdateWithMessage("Event removed from selection: " + removed.Text);
            }
        }

        protected void ucBookingEdit1_SaveClicked(object sender, EventArgs e)
        {
            // The popup is closed before reloading so the calendar reflects anything the editor
            // saved.
            MPE.Hide();
            LoadBookings(string.Format("Bookings reloaded for {0}",ddlRoom.SelectedItem.Text));
        }

        protected void ucBookingEdit1_CancelClicked(object sender, EventArgs e)
        {
            MPE.Hide();
            LoadBookings(string.Format("Bookings reloaded for {0}",ddlRoom.SelectedItem.Text));
        }

        protected void ucBookingEdit1_AddAttendeeClicked(object sender, EventArgs e)
        {
            // Show is called again so the editor stays open across the attendee postback.
            MPE.Show();
            pnlBookingEdit.Visible = true;           
        }

        protected void ucBookingEdit1_RemoveAttendeeClicked(object sender, EventArgs e)
        {
            MPE.Show();
            pnlBookingEdit.Visible = true;           
        }

        private void LoadRoomList()
        {
            // Binds every room to ddlRoom with RoomID as each item's value and RoomName as its
            // text; LoadBookings and the new-booking handlers read the room id back from
            // SelectedValue.
            RoomBooking.BLL.Room lstRoom = new RoomBooking.BLL.Room(AppGlobals.ConnectionStrings.cstrRoomData);
            lstRoom.LoadAll(true);
            ddlRoom.DataSource = lstRoom.DefaultView;
            ddlRoom.DataValueField = "RoomID";
            ddlRoom.DataTextField = "RoomName";
            ddlRoom.DataBind();
        }

        protected void ddlRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadBookings(string.Format("Bookings loaded for {0}", ddlRoom.SelectedItem.Text));
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            MPE.Show();
            pnlBookingEdit.Visible = true;
            // A booking started from the New button defaults to a span from now until one hour
            // from now.
            ucBookingEdit1.CreateNew(Convert.ToInt32(ddlRoom.SelectedValue),DateTime.Now,DateTime.Now.AddHours(1), true);                
        }
        protected void lbtnPrevWeek_Click(object sender, EventArgs e)
        {
            // Moving back stops at the current week: StartDate changes only while it is later than
            // this week's first day, so two weeks ahead goes to one week ahead, but this week
            // never goes to last week.
            if (DayPilotCalendar1.StartDate > Week.FirstDayOfWeek(DateTime.Today))
            {
                DayPilotCalendar1.StartDate = Week.FirstDayOfWeek(DayPilotCalendar1.StartDate.AddDays(-7));
            }

            LoadBookings(string.Format("Bookings reloaded for {0}",ddlRoom.SelectedItem.Text));
        }
        protected void lbtnThisWeek_Click(object sender, EventArgs e)
        {

            DayPilotCalendar1.StartDate = Week.FirstDayOfWeek(DateTime.Today);
            LoadBookings(string.Format("Bookings reloaded for {0}",ddlRoom.SelectedItem.Text));
        }
        protected void lbtnNextWeek_Click(object sender, EventArgs e)
        {
            // Moving forward has no limit; adding seven days and passing the result through
            // FirstDayOfWeek keeps StartDate on a week boundary.
            DayPilotCalendar1.StartDate = Week.FirstDayOfWeek(DayPilotCalendar1.StartDate.AddDays(7));
            LoadBookings(string.Format("Bookings reloaded for {0}",ddlRoom.SelectedItem.Text));
        }
        protected void rdWeekView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // LoadBookings recomputes Days from the same selected value, giving the same 5 or 10.
            if (rdWeekView.SelectedValue == "2")
                DayPilotCalendar1.Days = 10;
            else
                DayPilotCalendar1.Days = 5;

            LoadBookings("Weekly view updated");
        }
    }
}
