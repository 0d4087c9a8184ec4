/*
 * Lists all room types in a grid and lets the user add, edit or delete them. Each row's buttons
 * carry the row index, set in gvRoomType_RowCreated. gvRoomType_RowCommand turns that index back
 * into a row and reads the type's ID and name from its cells. Add and edit open ucRoomTypeEdit1 in
 * a modal popup, and the control's save and cancel events close it; a save also rebinds the grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RoomBooking.BLL;
using MyGeneration.dOOdads;

namespace RoomBookingUI
{
    public partial class RoomTypes : System.Web.UI.Page
    {
        #region Member and Commands

        /// <summary>
        /// Cell positions in each grid row. The order must match the grid's column order, because
        /// cells are read and hidden by these numbers.
        /// </summary>
        enum GridColumnIndex
        {
            RoomTypeID,
            RoomTypeName,
            RomTypeDesc,
            Actions
        }

        /// <summary>
        /// Compared against e.CommandName in gvRoomType_RowCommand, so they must equal the
        /// CommandName values given to the row buttons.
        /// </summary>
        private static class GridCommandNames
        {
            public static string Delete_RoomType = "Delete_RoomType";
            public static string Update_RoomType = "Update_RoomType";
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {

            // First request only: start with the editor and message hidden, then bind the grid.
            if (!IsPostBack)
            {
                #region Initialize Grid etc
                
                pnlRoomTypeEdit.Visible = false;
                MPE.Hide();
                lblInfo.Visible = false;

                //--------------------
                // Load the room type list
                LoadRoomTypeList();

                #endregion

            }

            // Attached on every request, postbacks included, because the control's delegate fields
            // are not kept between requests. The control invokes them directly, so without this a
            // save or cancel click would invoke null.
            ucRoomTypeEdit1.SaveClicked += new EventHandler(ucRoomTypeEdit1_SaveClicked);
            ucRoomTypeEdit1.CancelClicked += new EventHandler(ucRoomTypeEdit1_CancelClicked);

        }

        protected void ucRoomTypeEdit1_SaveClicked(object sender, EventArgs e)
        {
            pnlRoomTypeEdit.Visible = false;
            lblInfo.Visible = false;
            MPE.Hide();
            LoadRoomTypeList();
        }

        protected void ucRoomTypeEdit1_CancelClicked(object sender, EventArgs e)
        {

            pnlRoomTypeEdit.Visible = false;
            lblInfo.Visible = false;
            MPE.Hide();
        }

        private void LoadRoomTypeList()
        {
            RoomType oRoomType = new RoomType(AppGlobals.ConnectionStrings.cstrRoomData);
            oRoomType.LoadAll();
            gvRoomType.DataSource = oRoomType.DefaultView;
            gvRoomType.DataBind();
        }

        #region for the GridView
        /// <summary>
        /// Handles the delete and update commands raised by the grid rows.
        /// </summary>
        protected void gvRoomType_RowCommand(object sender, GridViewCommandEventArgs e)
        {

            int RoomTypeID = 0;

            //---------------------------------------

            // Convert the row index stored in the command argument
            // to an integer.
            int index = Convert.ToInt32(e.CommandArgument);

            // Get the selected row collection.
            GridViewRow row = gvRoomType.Rows[index];

            // The ID comes from a cell that gvRoomType_OnRowdataBound hides and is HTML-decoded
            // before parsing. The index in e.CommandArgument is the row's position in the current
            // Rows, e.g. "2" for the third row.
            RoomTypeID = Convert.ToInt32(Server.HtmlDecode(row.Cells[(int)GridColumnIndex.RoomTypeID].Text));
            string RoomTypeName = Server.HtmlDecode(row.Cells[(int)GridColumnIndex.RoomTypeName].Text);

            if (e.CommandName == GridCommandNames.Delete_RoomType)
            {
                // Any exception from the load, delete or save is reported as the type being in
                // use. The name is HTML-encoded again before it goes into the label.
                try
                {
                    RoomType oRoomType = new RoomType(AppGlobals.ConnectionStrings.cstrRoomData);
                    oRoomType.LoadByPrimaryKey(RoomTypeID);
                    oRoomType.MarkAsDeleted();
                    oRoomType.Save();
                }
                catch (Exception)
                {
                    lblInfo.Visible = true;
                    lblInfo.Text = string.Format("Room type [{0}] is in use & can not be deleted", Server.HtmlEncode(RoomTypeName));
                }
                // Rebinds whether or not the delete worked, so the grid shows the stored data.
                LoadRoomTypeList();
                
            }
            else if (e.CommandName == GridCommandNames.Update_RoomType)
            {
                // Fills the editor with this type and its ID before the popup opens, so the
                // editor's save updates this type rather than inserting one.
                ucRoomTypeEdit1.LoadRoomType(RoomTypeID);
                MPE.Show();
                pnlRoomTypeEdit.Visible = true;
            }


        }

        protected void gvRoomType_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
        }
        /// <summary>
        /// Stores the row index in the command arguments of the row's buttons.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gvRoomType_RowCreated(object sender, GridViewRowEventArgs e)
        {
            // Runs as rows are created, also when the grid is rebuilt on postback, so the index is
            // on the buttons before RowCommand reads it.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ImageButton imgbtnDelete = (ImageButton)e.Row.FindControl("imgbtnDelete");
                ImageButton imgbtnUpdate = (ImageButton)e.Row.FindControl("imgbtnUpdate");
                imgbtnDelete.CommandArgument = e.Row.RowIndex.ToString();
                imgbtnUpdate.CommandArgument = e.Row.RowIndex.ToString();
            }
        }

        /// <summary>
        /// Gets executed when the Gridview's rows gets bound with the attributes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gvRoomType_OnRowdataBound(Object sender, GridViewRowEventArgs e)
        {
            // Only rows with at least three cells have their ID cell hidden, header and data rows
            // alike, which keeps header and data columns aligned. Rows with fewer cells are left
            // alone.
            if (e.Row.Cells.Count > (int)GridColumnIndex.RomTypeDesc)
            {
                e.Row.Cells[(int)GridColumnIndex.RoomTypeID].Visible = false;
            }

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
            }
        }

        #endregion

        protected void lkbtnAddNew_Click(object sender, EventArgs e)
        {

            // Sets the editor's ID to "0", which its save treats as a new record.
            ucRoomTypeEdit1.AddNew();
            MPE.Show();
            pnlRoomTypeEdit.Visible = true;
            lblInfo.Visible = false; 

        }
    }
}
