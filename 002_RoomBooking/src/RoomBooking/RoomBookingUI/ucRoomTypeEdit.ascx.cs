/*
 * Edits one room type's name and description for a host page. AddNew or LoadRoomType fills the
 * form and lblRoomTypeID, which holds "0" for a new type. btnSave_Click checks that the name is
 * unique, inserts or updates the type, and raises SaveClicked.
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
    public partial class ucRoomTypeEdit : System.Web.UI.UserControl
    {
        public EventHandler SaveClicked;
        public EventHandler CancelClicked;

        protected void Page_Load(object sender, EventArgs e)
        {

        }


        #region Events

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Fails cvRoomTypeDesc on a duplicate name before Page.IsValid is read.
            Validate();
            RoomType oRoomType = new RoomType(AppGlobals.ConnectionStrings.cstrRoomData);

            if (Page.IsValid)
            {
                if (lblRoomTypeID.Text == "0")
                {
                    oRoomType.AddNew();
                    oRoomType.Active = true;
                    oRoomType.RoomTypeName = txtRoomTypeName.Text;
                    oRoomType.RoomTypeDesc = txtRoomTypeDesc.Text;
                    oRoomType.RoomTypeID = 0;
                    oRoomType.Save();
                }
                else
                {
                    oRoomType.LoadByPrimaryKey(Convert.ToInt32(lblRoomTypeID.Text));
                    // Saves only when the name or description changed; SaveClicked is raised
                    // either way.
                    if (oRoomType.RoomTypeDesc != txtRoomTypeDesc.Text || oRoomType.RoomTypeName != txtRoomTypeName.Text)
                    {
                        oRoomType.RoomTypeName = txtRoomTypeName.Text;
                        oRoomType.RoomTypeDesc = txtRoomTypeDesc.Text;
                        oRoomType.Save();
                    }
                }
                // Invoked directly, so the host must attach a handler; RoomTypes does so in its
                // Page_Load.
                SaveClicked(sender, e);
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
            RoomType oRoomType = new RoomType(AppGlobals.ConnectionStrings.cstrRoomData);
            oRoomType.LoadByColumnValue("RoomTypeName", txtRoomTypeName.Text);
            // A match with the same ID is the type being edited, so keeping its own name passes:
            // editing type 3 finds ID 3, which equals the label "3". For a new type the label is
            // "0", so a match with any other ID fails.
            if (oRoomType.DefaultView.Count > 0 && oRoomType.RoomTypeID.ToString() != lblRoomTypeID.Text)
            {
                cvRoomTypeDesc.IsValid = false;
                cvRoomTypeDesc.ErrorMessage = string.Format("Room Type {0} already exists!", txtRoomTypeName.Text);
            }
        }

        #endregion

        #region public methods
        public void AddNew()
        {
            // "0" tells btnSave_Click to insert.
            lblRoomTypeID.Text = "0";
            txtRoomTypeName.Text = string.Empty;
            txtRoomTypeDesc.Text = string.Empty;
        }

        public void LoadRoomType(int RoomTypeID)
        {

            // IDs of 0 or less leave the form unchanged.
            if (RoomTypeID > 0)
            {
                RoomType oRoomType = new RoomType(AppGlobals.ConnectionStrings.cstrRoomData);
                oRoomType.LoadByPrimaryKey(RoomTypeID);
                txtRoomTypeName.Text = oRoomType.RoomTypeName;
                txtRoomTypeDesc.Text = oRoomType.RoomTypeDesc;
                lblRoomTypeID.Text = RoomTypeID.ToString(); 
            }

        }

        #endregion


    }
}
