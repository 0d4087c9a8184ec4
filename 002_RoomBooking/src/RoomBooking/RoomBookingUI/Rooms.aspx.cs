/*
 * Lists every room in a grid and lets the user add, edit or delete one, with editing done by the
 * room editor user control in a modal popup. Row buttons carry their row index as command
 * argument, set in RowCreated, and RowCommand uses it to read the room id and name back from the
 * row's cells at positions given by GridColumnIndex. RowDataBound hides the raw id, description
 * and flag columns and fills the checkbox, web-page link and room-type label from those hidden
 * cells. Saving reloads the grid, while Cancel only closes the popup.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AppGlobals;
using RoomBooking.BLL;
using RoomBooking.DAL;

namespace RoomBookingUI
{
    public partial class Rooms : System.Web.UI.Page
    {
        /// <summary>
        /// Command names compared with e.CommandName in gvRoom_RowCommand.
        /// </summary>
        private static class GridCommandNames
        {
            public static string Delete_RoomType = "Delete_RoomType";
            public static string Update_RoomType = "Update_RoomType";
        }

        /// <summary>
        /// Each member's position is cast to a cell index, so the order must match the grid's
        /// column order exactly; hidden columns still hold the values that are read from them.
        /// </summary>
        enum GridColumnIndex
        {
            RoomID,
            RoomTypeID,
            lblRoomType,
            RoomName,
            RoomDesc,
            Capacity,
            AirConditioned,
            chkAirConditioned,
            PhoneExt1,
            PhoneExt2,
            VoipNo,
            WebPage,
            Directions,
            lkRoomWebPage,
            Actions
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                pnlRoomEdit.Visible = false;
                MPE.Hide();
                lblInfo.Visible = false;
                this.LoadRoomList();
            }

            ucRoomEdit1.SaveClicked += new EventHandler(ucRoomEdit1_SaveClicked);
            ucRoomEdit1.CancelClicked += new EventHandler(ucRoomEdit1_CancelClicked);
        }

        protected void ucRoomEdit1_SaveClicked(object sender, EventArgs e)
        {
            pnlRoomEdit.Visible = false;
            lblInfo.Visible = false;
            MPE.Hide();
            LoadRoomList();
        }

        protected void ucRoomEdit1_CancelClicked(object sender, EventArgs e)
        {
            pnlRoomEdit.Visible = false;
            lblInfo.Visible = false;
            MPE.Hide();
        }

        private void LoadRoomList()
        {
            RoomBooking.BLL.Room Roomlst = new RoomBooking.BLL.Room(AppGlobals.ConnectionStrings.cstrRoomData);
            Roomlst.LoadAll(true);
            gvRoom.DataSource = Roomlst.DefaultView;
            gvRoom.DataBind();
        }

        /// <summary>
        /// The row is found by the index stored in CommandArgument, and cell text is HTML-decoded
        /// because the grid renders bound values encoded.
        /// </summary>
        protected void gvRoom_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            int RoomID = 0;
            GridViewRow gr;
            int RowIndex = Convert.ToInt32(e.CommandArgument);
            gr = gvRoom.Rows[RowIndex];
            RoomID = Convert.ToInt32(Server.HtmlDecode(gr.Cells[(int)GridColumnIndex.RoomID].Text));

            string RoomName = Server.HtmlDecode(gr.Cells[(int)GridColumnIndex.RoomName].Text);

            if (e.CommandName == GridCommandNames.Delete_RoomType)
            {
                // Any exception from loading, deleting or saving is reported as the room being in
                // use, and the grid is reloaded either way.
                try
                {
                    RoomBooking.BLL.Room oRoom = new RoomBooking.BLL.Room(AppGlobals.ConnectionStrings.cstrRoomData);                    
                    oRoom.LoadByPrimaryKey(RoomID);
                                        
                    oRoom.MarkAsDeleted();
                    oRoom.Save();
                }
                catch (Exception)
                {
                    lblInfo.Visible = true;
                    lblInfo.Text = string.Format("Room [{0}] is in use & can not be deleted",Server.HtmlEncode(RoomName));
                }

                LoadRoomList();
            }
            else if (e.CommandName == GridCommandNames.Update_RoomType)
            {
                ucRoomEdit1.LoadRoom(RoomID);
                MPE.Show();
                pnlRoomEdit.Visible = true;
            }            
        }

        protected void gvRoom_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
        }

        protected void gvRoom_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ImageButton imgbtnDelete = (ImageButton)e.Row.FindControl("imgbtnDelete");
                ImageButton imgbtnUpdate = (ImageButton)e.Row.FindControl("imgbtnUpdate");

                // Stores the row index on both buttons so RowCommand can locate the row; only data
                // rows have these buttons.
                imgbtnDelete.CommandArgument = e.Row.RowIndex.ToString();
                imgbtnUpdate.CommandArgument = e.Row.RowIndex.ToString();
            }
        }

        protected void gvRoom_OnRowdataBound(object sender, GridViewRowEventArgs e)
        {
            // The cell-count test applies to header, data and footer rows alike, hiding six
            // columns while their text stays readable by the code below.
            if (e.Row.Cells.Count > 2)
            {
                e.Row.Cells[(int)GridColumnIndex.AirConditioned].Visible = false;
                e.Row.Cells[(int)GridColumnIndex.Directions].Visible = false;
                e.Row.Cells[(int)GridColumnIndex.RoomDesc].Visible = false;
                e.Row.Cells[(int)GridColumnIndex.RoomID].Visible = false;
                e.Row.Cells[(int)GridColumnIndex.RoomTypeID].Visible = false;
                e.Row.Cells[(int)GridColumnIndex.WebPage].Visible = false;
            }

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                CheckBox chkAirConditioned = (CheckBox)e.Row.FindControl("chkAirConditioned");
                LinkButton lkRoomWebPage = (LinkButton)e.Row.FindControl("lkRoomWebPage");
                Label lblRoomType = (Label)e.Row.FindControl("lblRoomType");

                // The hidden AirConditioned cell text is compared with "TRUE" after upper-casing
                // to set the checkbox.
                chkAirConditioned.Checked = e.Row.Cells[(int)GridColumnIndex.AirConditioned].Text.ToUpper() == "TRUE";
                
                lkRoomWebPage.Text = e.Row.Cells[(int)GridColumnIndex.WebPage].Text;

                string RoomWebPage = e.Row.Cells[(int)GridColumnIndex.WebPage].Text;
                lkRoomWebPage.Visible = false;

                if (RoomWebPage.Length > 0 && RoomWebPage != "-" && RoomWebPage != "&nbsp;")
                {
                    RoomWebPage = RoomWebPage.Contains("http") ? RoomWebPage : string.Format("http://{0}", RoomWebPage);

                    lkRoomWebPage.Visible = true;
                    lkRoomWebPage.PostBackUrl = RoomWebPage;
                }

                // Each data row loads its room type by id, one lookup per row, and shows the type
                // name HTML-encoded.
                RoomType RT = new RoomType(AppGlobals.ConnectionStrings.cstrRoomData);
                RT.LoadByPrimaryKey(Convert.ToInt32(e.Row.Cells[(int)GridColumnIndex.RoomTypeID].Text));
                lblRoomType.Text = Server.HtmlEncode(RT.RoomTypeName);
            }
        }

        protected void lkbtnAddNew_Click(object sender, EventArgs e)
        {
            // Resets the editor for a new room before showing it and hides any earlier delete
            // message.
            ucRoomEdit1.AddNew();
            MPE.Show();
            pnlRoomEdit.Visible = true;
            lblInfo.Visible = false;
        }
    }
}
