/*
 * Edits a single room record for a host page. The host calls AddNew or LoadRoom, and each binds
 * the room type list first; lblRoomID then holds "0" for a new room or the room's key. On save,
 * the handler checks that a new room's name is not already taken, copies every field onto a new or
 * loaded Room, saves it and raises SaveClicked. Cancel raises CancelClicked.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RoomBooking.BLL;

namespace RoomBookingUI
{
    public partial class ucRoomEdit : System.Web.UI.UserControl
    {
        // Called to tell the caller that the room was edited/saved
        public EventHandler SaveClicked;
        // Called to tell the caller that the edit was abandoned
        public EventHandler CancelClicked;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        private void LoadRoomTypeList()
        {
            RoomType oRoomType = new RoomType(AppGlobals.ConnectionStrings.cstrRoomData);
            oRoomType.LoadAll();
            ddlRoomType.DataSource = oRoomType.DefaultView;
            ddlRoomType.DataTextField = "RoomTypeName";
            ddlRoomType.DataValueField = "RoomTypeID";
            ddlRoomType.DataBind();
        }
        #region Events

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Runs before Page.IsValid is read, so a duplicate name fails the page through
            // cvRoomTypeDesc.
            Validate();
            Room oRoom = new Room(AppGlobals.ConnectionStrings.cstrRoomData);

            if (Page.IsValid)
            {
                // "0" from AddNew means insert; any other value is the key of the room to update.
                if (lblRoomID.Text == "0")
                {
                    oRoom.AddNew();
                    oRoom.Active = true;
                    oRoom.RoomID = 0;
                }
                else
                {
                    oRoom.LoadByPrimaryKey(Convert.ToInt32(lblRoomID.Text));
                }


                oRoom.AirConditioned = chkAirConditioned.Checked;
                // Convert.ToInt32 throws if the text is not a whole number. AddNew seeds "0" so a
                // new form starts with a number.
                oRoom.Capacity = Convert.ToInt32(txtCapacity.Text);
                oRoom.Directions = txtDirections.Text;
                oRoom.PhoneExt1 = txtPhoneExt1.Text;
                oRoom.PhoneExt2 = txtPhoneExt2.Text;
                oRoom.RoomDesc = txtRoomDesc.Text;
                oRoom.RoomName = txtRoomName.Text;
                oRoom.RoomTypeID = Convert.ToInt32(ddlRoomType.SelectedValue);
                oRoom.VoipNo = txtVoipNo.Text;
                oRoom.WebPage = txtWebPage.Text;
                oRoom.Save();
                // Invoked directly, so the host must have attached a handler.
                SaveClicked(sender, e); // Ensure to call any event listeners
            }

        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            CancelClicked(sender, e);
        }


        #endregion

        #region Private Procedures

        private void Validate()
        {
            // Only new rooms are checked. Any stored room with the same name, found by loading on
            // the RoomName column, fails the validator.
            if (lblRoomID.Text == "0")
            {
                Room oRoom = new Room(AppGlobals.ConnectionStrings.cstrRoomData);
                oRoom.LoadByColumnValue("RoomName", txtRoomName.Text);
                if (oRoom.DefaultView.Count > 0)
                {
                    cvRoomTypeDesc.IsValid = false;
                    cvRoomTypeDesc.ErrorMessage = string.Format("Room {0} already exists!", txtRoomName.Text);
                }
            }
        }

        #endregion

        #region public methods
        public void AddNew()
        {
            // Binds the types before the selection below is cleared.
            LoadRoomTypeList();
            lblRoomID.Text = "0";
            txtCapacity.Text = "0";
            txtDirections.Text = string.Empty;
            txtPhoneExt1.Text = string.Empty;
            txtPhoneExt2.Text = string.Empty;
            txtRoomDesc.Text = string.Empty;
            txtRoomName.Text = string.Empty;
            txtVoipNo.Text = string.Empty;
            txtWebPage.Text = string.Empty;
            chkAirConditioned.Checked = false;
            ddlRoomType.SelectedIndex = -1;
        }

        public void LoadRoom(int RoomID)
        {
            LoadRoomTypeList();
            // An ID of 0 or less loads nothing and leaves the fields and lblRoomID as they were,
            // though the type list is still rebound.
            if (RoomID > 0)
            {
                Room oRoom = new Room(AppGlobals.ConnectionStrings.cstrRoomData);
                oRoom.LoadByPrimaryKey(RoomID);

                lblRoomID.Text = RoomID.ToString();
                txtCapacity.Text = oRoom.Capacity.ToString();
                txtDirections.Text = oRoom.Directions;
                txtPhoneExt1.Text = oRoom.PhoneExt1;
                txtPhoneExt2.Text = oRoom.PhoneExt2;
                txtRoomDesc.Text = oRoom.RoomDesc;
                txtRoomName.Text = oRoom.RoomName;
                txtVoipNo.Text = oRoom.VoipNo;
                txtWebPage.Text = oRoom.WebPage;
                chkAirConditioned.Checked = oRoom.AirConditioned;
                // The selection works because LoadRoomTypeList ran first and filled the list.
                ddlRoomType.SelectedValue = oRoom.RoomTypeID.ToString();
            }

        } 

        #endregion


    }
}
