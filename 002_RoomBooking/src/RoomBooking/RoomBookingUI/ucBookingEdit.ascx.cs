/*
 * Edits one room booking and its attendees inside a host page. The host calls CreateNew for a new
 * booking or LoadData for an existing one; both bind the room and time lists before any selection
 * is set. lblBookingID carries the state between postbacks: "0" means a new booking, and any other
 * value is the booking's key, used by the save and by both attendee buttons. Saving stores the
 * booking, sends a meeting email and raises SaveClicked. The attendee buttons change attendee rows
 * and raise their own events.
 */
using System;
using System.Web.UI.WebControls;
using RoomBooking.BLL;
using MyGeneration.dOOdads;
using System.Collections.Generic;
using System.Web;

namespace RoomBookingUI
{

    public partial class ucBookingEdit : System.Web.UI.UserControl
    {
        /// <summary>
        /// Public delegate fields invoked directly by the button handlers, so the host must attach
        /// each one before its button can be clicked.
        /// </summary>
        public EventHandler SaveClicked;
        public EventHandler CancelClicked;
        public EventHandler AddAttendeeClicked;
        public EventHandler RemoveAttendeeClicked;
        /// <summary>
        /// Cell positions in an attendee row. The order must match the grid's columns, because
        /// cells are read and hidden by these numbers.
        /// </summary>
        enum GridColumnIndex
        {
            RoomAttendeeID,
            BookingID,
            Title,
            FirstName,
            LastName,
            Email,
            TemplateField
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        private void LoadRoomList()
        {
            Room oRoom = new Room(AppGlobals.ConnectionStrings.cstrRoomData);
            oRoom.LoadAll();
            ddlRoom.DataSource = oRoom.DefaultView;
            ddlRoom.DataValueField = "RoomID";
            ddlRoom.DataTextField = "RoomName";
            ddlRoom.DataBind();
        }

        private void LoadTimeList()
        {
            List<string> TimeList = new List<string>();

            // Builds half-hour slots from "09:00" to "19:30", 22 entries. For example, Hour 9 is
            // padded to "09" and adds "09:00" and "09:30".
            for (int Hour = 9; Hour <= 19; Hour++)
            {

                string hour = Hour.ToString();
                if (hour.Length < 2) hour = string.Format("0{0}", hour);
                
                TimeList.Add(string.Format("{0}:00", hour));
                TimeList.Add(string.Format("{0}:30", hour));

            }
            
            // Both lists get the same entries, so a time shown in one can also be chosen in the
            // other.
            ddlTimeFrom.DataSource = TimeList;
            ddlTimeFrom.DataBind();
            ddlTimeTo.DataSource = TimeList;
            ddlTimeTo.DataBind();

        }

        private void LoadAttendees(int BookingID)
        {

            RoomAttendee oRoomAttendee = new RoomAttendee(AppGlobals.ConnectionStrings.cstrRoomData);
            oRoomAttendee.LoadByColumnValue("BookingID", BookingID.ToString());
            oRoomAttendee.Sort = "FirstName";
            gvAttendees.DataSource = oRoomAttendee.DefaultView;
            gvAttendees.DataBind();

        }

        /// <summary>
        /// Formats a time as zero-padded "HH:mm", e.g. 9:05 gives "09:05". To be selectable in the
        /// time lists, the result must be one of the half-hour slots.
        /// </summary>
        private string GetTimeFromDate(DateTime DateTime)
        {
            string TimeFrom = string.Empty;
            string Hour = DateTime.Hour.ToString();
            string Minute = DateTime.Minute.ToString();
            if (Hour.Length < 2) Hour = string.Format("0{0}", Hour);
            if (Minute.Length < 2) Minute = string.Format("0{0}", Minute);
            TimeFrom = string.Format("{0}:{1}", Hour, Minute);
            return TimeFrom;
        }


        private DateTime FormatDate(DateTime Date, string Time)
        {

            string[] sTime = Time.Split(':');
            // Joins the date with a slot. For example, "14:30" splits into "14" and "30", giving a
            // year/month/day 14:30:00 string that Convert.ToDateTime parses with the current
            // culture.
            return Convert.ToDateTime(string.Format("{0}/{1}/{2} {3}:{4}:00", Date.Year, Date.Month, Date.Day, sTime[0],sTime[1]));
        }

        public void CreateNew(int RoomID, DateTime StartDate, DateTime EndDate, bool FirstHour)
        {

            // Resets the form to a new booking and binds the lists first, because the selections
            // below need their items.
            LoadData(0);
            txtBookDate.Text = StartDate.ToString("dd/MM/yy");
            if (FirstHour)
            {
                // With FirstHour the times become 09:00 to 10:00. These strings are built
                // day/month/year and parsed with the current culture.
                StartDate = Convert.ToDateTime(string.Format("{0}/{1}/{2} 09:00:00", StartDate.Day, StartDate.Month, StartDate.Year));
                EndDate = Convert.ToDateTime(string.Format("{0}/{1}/{2} 10:00:00", EndDate.Day, EndDate.Month, EndDate.Year));            
            }
            ddlTimeFrom.Text = GetTimeFromDate(StartDate);
            ddlTimeTo.Text = GetTimeFromDate(EndDate);
            ddlRoom.SelectedValue = RoomID.ToString();
            txtBookingDesc.Text = string.Empty;

        }



        #region for the GridView
        protected void gvAttendees_RowCommand(object sender, GridViewCommandEventArgs e)
        {
        }

        protected void gvAttendees_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
        }

        protected void gvAttendees_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
            }
        }

        /// <summary>
        /// Gets executed when the Gridview's rows gets bound with the attributes.
        /// </summary>
        protected void gvAttendees_OnRowdataBound(Object sender, GridViewRowEventArgs e)
        {
            // In rows with more than five cells, every data column is hidden, leaving only the
            // template column. The hidden cells still hold the bound text that is read below.
            if (e.Row.Cells.Count > (int)GridColumnIndex.Email)
            {
                e.Row.Cells[(int)GridColumnIndex.BookingID].Visible = false;
                e.Row.Cells[(int)GridColumnIndex.Email].Visible = false;
                e.Row.Cells[(int)GridColumnIndex.Title].Visible = false;
                e.Row.Cells[(int)GridColumnIndex.FirstName].Visible = false;
                e.Row.Cells[(int)GridColumnIndex.RoomAttendeeID].Visible = false;
                e.Row.Cells[(int)GridColumnIndex.LastName].Visible = false;
            }

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblAttendee = (Label)e.Row.FindControl("lblAttendeeDisplay");
                lblAttendee.Text = string.Format("{0} {1} {2}", e.Row.Cells[(int)GridColumnIndex.Title].Text, e.Row.Cells[(int)GridColumnIndex.FirstName].Text, e.Row.Cells[(int)GridColumnIndex.LastName].Text);
            }
             
        }

        #endregion

        public void LoadData(int BookingID)
        {

            LoadRoomList();
            // Cleared to "0" first, so a call with 0 leaves the form in new-booking state even
            // after an existing booking was shown.
            lblBookingID.Text = "0";
            pnlAttendees.Visible = BookingID > 0;
            ceBookDate.StartDate = DateTime.Today;
            LoadTimeList();
            
            if (BookingID > 0)
            {
                lblBookingID.Text = BookingID.ToString();
                Booking oBooking = new Booking(AppGlobals.ConnectionStrings.cstrRoomData);
                oBooking.LoadByPrimaryKey(BookingID);
                txtBookDate.Text = oBooking.BookDateFrom.Date.ToString(); 
                ddlRoom.SelectedValue = oBooking.RoomID.ToString();
                ddlTimeFrom.Text = GetTimeFromDate(oBooking.BookDateFrom);
                ddlTimeTo.Text = GetTimeFromDate(oBooking.BookDateTo);
                // btnSave_Click appends " - " and the current user's name to the notes, and this
                // strips that suffix for editing so a re-save does not add it twice. Only the
                // logged-in user's suffix is removed: "Planning - U" becomes "Planning" only while
                // U is logged in.
                txtBookingDesc.Text = oBooking.BookingNotes.Replace(string.Format(" - {0}", AppGlobals.UserSettings.LoggedInUser(Page.User.Identity.Name)),string.Empty);
                LoadAttendees(BookingID);
            }

        }


        /// <summary>
        /// If Convert.ToDateTime cannot parse the date, cvBookDate is marked invalid, which makes
        /// Page.IsValid false. It must therefore run before that check.
        /// </summary>
        private void ValidateBooking()
        {
            try
            {
                Convert.ToDateTime(txtBookDate.Text);
            }
            catch
            {
                cvBookDate.IsValid = false;
                cvBookDate.ErrorMessage = "Book Date";
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {

            ValidateBooking();
            // "0" gives "Created" and anything else gives "Updated"; the value is passed to the
            // meeting email.
            string Status = lblBookingID.Text == "0" ? "Created" : "Updated"; 

            if (Page.IsValid)
            {
                Booking oBooking = new Booking(AppGlobals.ConnectionStrings.cstrRoomData);


                if (lblBookingID.Text == "0")
                {
                    oBooking.AddNew();
                    oBooking.Active = true;
                    oBooking.BookingID = 0;
                }
                else
                {
                    oBooking.LoadByPrimaryKey(Convert.ToInt32(lblBookingID.Text));
                }

                // Start and end share the booking date and differ only in the chosen slots.
                oBooking.BookDateFrom = FormatDate(Convert.ToDateTime(txtBookDate.Text), ddlTimeFrom.Text);
                oBooking.BookDateTo = FormatDate(Convert.ToDateTime(txtBookDate.Text), ddlTimeTo.Text);

                oBooking.BookingNotes = txtBookingDesc.Text;
                oBooking.RoomID = Convert.ToInt32(ddlRoom.SelectedValue);
                oBooking.BookedBy = AppGlobals.UserSettings.LoggedInUser(Page.User.Identity.Name);
                // Append the user name to the end of the booking description.
                oBooking.BookingNotes = string.Format("{0} - {1}", txtBookingDesc.Text, AppGlobals.UserSettings.LoggedInUser(Page.User.Identity.Name));
                oBooking.Save();
                // Sent after Save, so the email gets the stored booking, its room and its current
                // attendee list.
                AppGlobals.MailHelper.SendMeetingEmail(oBooking.GetRoom(), oBooking, oBooking.GetRoomAttendeeList(), Status);
                SaveClicked(sender, e);
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            CancelClicked(sender, e);
        }

        protected void btnRemvoveAttendee_Click(object sender, EventArgs e)
        {

            // Each checked data row's attendee is loaded by the ID in its hidden first cell and
            // deleted one at a time.
            foreach (GridViewRow row in gvAttendees.Rows)
            {

                if (row.RowType == DataControlRowType.DataRow)
                {

                    CheckBox chkBx = (CheckBox)row.FindControl("chkSelectbooking");
                    if (chkBx.Checked)
                    {
                         RoomAttendee oRoomAttendee = new RoomAttendee(AppGlobals.ConnectionStrings.cstrRoomData);
                         oRoomAttendee.LoadByPrimaryKey(Convert.ToInt32(row.Cells[(int)GridColumnIndex.RoomAttendeeID].Text));
                         oRoomAttendee.MarkAsDeleted();
                         oRoomAttendee.Save();
                    } 
                }
            }
            // Rebinds so the removed attendees leave the grid before the host is told.
            LoadAttendees(Convert.ToInt32(lblBookingID.Text));
            RemoveAttendeeClicked(sender, e);
        }

        protected void btnSaveAttendee_Click(object sender, EventArgs e)
        {
            RoomAttendee oRoomAttendee = new RoomAttendee(AppGlobals.ConnectionStrings.cstrRoomData);
            oRoomAttendee.AddNew();
            oRoomAttendee.Active = true;
            // Links the attendee to the booking whose key is held in lblBookingID.
            oRoomAttendee.BookingID = Convert.ToInt32(lblBookingID.Text);
            oRoomAttendee.Title = ddlTitle.SelectedValue;
            oRoomAttendee.Email = txtEmail.Text;
            oRoomAttendee.FirstName = txtFirstName.Text;
            oRoomAttendee.LastName = txtLastName.Text;
            oRoomAttendee.RoomAttendeeID = -1;
            oRoomAttendee.Save();
            LoadAttendees(Convert.ToInt32(lblBookingID.Text));
            // so it doesn't show them in the box below
            txtFirstName.Text = string.Empty;
            txtLastName.Text = string.Empty;
            txtEmail.Text = string.Empty;
            AddAttendeeClicked(sender, e);
        }



    }
}
