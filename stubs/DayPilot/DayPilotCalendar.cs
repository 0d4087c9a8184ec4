// Stand-in for the DayPilot library, written from this project's callers.
//
// Postback arguments, sent as __doPostBack(UniqueID, arg); dates are invariant "yyyy-MM-ddTHH:mm:ss":
//   TimeRangeSelected|2026-12-14T09:00:00   click on a free cell (End = Start + 30 min)
//   EventClick|5                             click on an event: SelectedEvents = [event 5], raises EventSelect
//   EventDoubleClick|5                       double click on an event
//   EventDelete|5                            click on the event's "x" mark
//   EventMove|5|2026-12-14T10:00:00          event dropped on the cell starting then (keeps its length)
//   EventResize|5|2026-12-14T10:00:00        event's bottom handle dropped on that cell (NewEnd = cell end)
//   Command|anything                         raises Command with Command = "anything"
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using DayPilot.Web.Ui.Enums;
using DayPilot.Web.Ui.Events;
using DayPilot.Web.Ui.Events.Bubble;
using DayPilot.Web.Ui.Events.Common;
using DayPilot.Web.Ui.Events.Scheduler;

namespace DayPilot.Web.Ui
{
    public class DayPilotCalendar : System.Web.UI.WebControls.WebControl, IPostBackEventHandler
    {
        const string DateFormat = "yyyy-MM-dd'T'HH:mm:ss";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        List<EventInfo> events = new List<EventInfo>();
        List<EventInfo> selectedEvents = new List<EventInfo>();
        string message;

        public event BeforeEventRenderEventHandler BeforeEventRender;
        public event TimeRangeSelectedEventHandler TimeRangeSelected;
        public event DayPilotEventHandler EventSelect;
        public event DayPilotEventHandler EventDoubleClick;
        public event EventMoveEventHandler EventMove;
        public event EventResizeEventHandler EventResize;
        public event EventDeleteEventHandler EventDelete;
        public event Events.CommandEventHandler Command;

        // Kept in view state.
        public DateTime StartDate
        {
            get { object o = ViewState["StartDate"]; return o == null ? DateTime.Today : (DateTime)o; }
            set { ViewState["StartDate"] = value; }
        }
        public int Days { get { return GetInt("Days", 1); } set { ViewState["Days"] = value; } }
        public int BusinessBeginsHour { get { return GetInt("BusinessBeginsHour", 9); } set { ViewState["BusinessBeginsHour"] = value; } }
        public int BusinessEndsHour { get { return GetInt("BusinessEndsHour", 18); } set { ViewState["BusinessEndsHour"] = value; } }
        public int CellHeight { get { return GetInt("CellHeight", 20); } set { ViewState["CellHeight"] = value; } }

        int GetInt(string key, int defaultValue)
        {
            object o = ViewState[key];
            return o == null ? defaultValue : (int)o;
        }

        // Accepted but without effect on this stand-in's rendering.
        public bool ShowAllDayEvents { get; set; }
        public HeightSpecEnum HeightSpec { get; set; }
        public WeekStartsEnum WeekStarts { get; set; }
        public CrosshairType Crosshair { get; set; }

        public string DataStartField { get; set; }
        public string DataEndField { get; set; }
        public string DataTextField { get; set; }
        public string DataValueField { get; set; }
        public string BubbleID { get; set; }
        public object DataSource { get; set; }

        public List<EventInfo> SelectedEvents
        {
            get { return selectedEvents; }
            set { selectedEvents = value ?? new List<EventInfo>(); }
        }

        public void UpdateWithMessage(string message)
        {
            this.message = message;
        }

        // Reads DataSource into the event list; without a DataSource the current events stay.
        public override void DataBind()
        {
            base.DataBind();
            if (DataSource == null)
                return;
            IListSource listSource = DataSource as IListSource;
            IEnumerable rows = listSource != null ? listSource.GetList() : DataSource as IEnumerable;
            if (rows == null)
                throw new InvalidOperationException("DayPilotCalendar.DataSource must be IEnumerable or IListSource.");
            List<EventInfo> bound = new List<EventInfo>();
            foreach (object row in rows)
            {
                object start = DataBinder.Eval(row, DataStartField);
                object end = DataBinder.Eval(row, DataEndField);
                if (start == null || start is DBNull)
                    continue;
                DateTime s = Convert.ToDateTime(start);
                DateTime e = end == null || end is DBNull ? s : Convert.ToDateTime(end);
                string value = Convert.ToString(DataBinder.Eval(row, DataValueField), Inv);
                string text = Convert.ToString(DataBinder.Eval(row, DataTextField));
                bound.Add(new EventInfo(value, text, s, e));
            }
            events = bound;
        }

        protected override object SaveViewState()
        {
            return new Triplet(base.SaveViewState(), Pack(events), Pack(selectedEvents));
        }

        protected override void LoadViewState(object savedState)
        {
            Triplet t = savedState as Triplet;
            if (t == null)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(t.First);
            events = Unpack(t.Second as ArrayList);
            selectedEvents = Unpack(t.Third as ArrayList);
        }

        static ArrayList Pack(List<EventInfo> list)
        {
            ArrayList packed = new ArrayList();
            foreach (EventInfo e in list)
                packed.Add(new string[] { e.Value ?? "", e.Text ?? "", e.Start.ToString(DateFormat, Inv), e.End.ToString(DateFormat, Inv) });
            return packed;
        }

        static List<EventInfo> Unpack(ArrayList packed)
        {
            List<EventInfo> list = new List<EventInfo>();
            if (packed != null)
                foreach (string[] p in packed)
                    list.Add(new EventInfo(p[0], p[1], ParseDate(p[2]), ParseDate(p[3])));
            return list;
        }

        static DateTime ParseDate(string s)
        {
            return DateTime.ParseExact(s, DateFormat, Inv);
        }

        EventInfo Find(string value)
        {
            return events.Find(e => e.Value == value);
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            string arg = eventArgument ?? "";
            int bar = arg.IndexOf('|');
            string kind = bar < 0 ? arg : arg.Substring(0, bar);
            string rest = bar < 0 ? "" : arg.Substring(bar + 1);
            EventInfo ev;
            switch (kind)
            {
                case "": // the empty reference registered in OnPreRender
                    break;
                case "TimeRangeSelected":
                    DateTime start = ParseDate(rest);
                    if (TimeRangeSelected != null)
                        TimeRangeSelected(this, new TimeRangeSelectedEventArgs(start, start.AddMinutes(30)));
                    break;
                case "EventClick":
                    ev = Find(rest) ?? new EventInfo(rest, "", DateTime.MinValue, DateTime.MinValue);
                    selectedEvents = new List<EventInfo> { new EventInfo(ev.Value, ev.Text, ev.Start, ev.End) };
                    if (EventSelect != null)
                        EventSelect(this, new DayPilotEventArgs(rest));
                    break;
                case "EventDoubleClick":
                    if (EventDoubleClick != null)
                        EventDoubleClick(this, new DayPilotEventArgs(rest));
                    break;
                case "EventDelete":
                    if (EventDelete != null)
                        EventDelete(this, new EventDeleteEventArgs(rest));
                    break;
                case "EventMove":
                case "EventResize":
                    int last = rest.LastIndexOf('|');
                    if (last < 0)
                        throw new ArgumentException("Bad DayPilotCalendar postback argument: " + arg);
                    string value = rest.Substring(0, last);
                    DateTime cell = ParseDate(rest.Substring(last + 1));
                    ev = Find(value);
                    if (kind == "EventMove")
                    {
                        TimeSpan length = ev == null ? TimeSpan.FromMinutes(30) : ev.End - ev.Start;
                        if (EventMove != null)
                            EventMove(this, new EventMoveEventArgs(value, cell, cell + length));
                    }
                    else if (EventResize != null)
                        EventResize(this, new EventResizeEventArgs(value, ev == null ? cell : ev.Start, cell.AddMinutes(30)));
                    break;
                case "Command":
                    if (Command != null)
                        Command(this, new Events.CommandEventArgs(rest));
                    break;
                default:
                    throw new ArgumentException("Unknown DayPilotCalendar postback argument: " + arg);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null)
                Page.ClientScript.GetPostBackEventReference(this, ""); // makes ASP.NET render __doPostBack
        }

        DayPilotBubble FindBubble()
        {
            if (string.IsNullOrEmpty(BubbleID))
                return null;
            Control found = NamingContainer != null ? NamingContainer.FindControl(BubbleID) : null;
            if (found == null && Page != null)
                found = Page.FindControl(BubbleID);
            return found as DayPilotBubble;
        }

        const string Css =
            ".dp_cell,.dp_rowheader{position:relative}.dp_cell:hover{background:#eef}" +
            ".dp_dragging .dp_event{pointer-events:none}" +
            ".dp_cell:hover>.dp_bubble,.dp_event:hover>.dp_bubble,.dp_rowheader:hover>.dp_bubble{display:block !important;" +
            "position:absolute;top:100%;left:0;z-index:10;min-width:180px;background:#ffe;border:1px solid #999;padding:4px;font-size:12px}" +
            ".dp_message{padding:4px;margin:4px 0;background:#ffc;border:1px solid #cc9}";

        const string Script =
            "window.dpStub = window.dpStub || {\n" +
            " post: function (el, arg) { __doPostBack(el.closest('.dp_calendar').getAttribute('data-uid'), arg); },\n" +
            " cell: function (ev, el) { this.post(el, 'TimeRangeSelected|' + el.getAttribute('data-start')); },\n" +
            " click: function (ev, el) { var s = this; clearTimeout(s.t);\n" +
            "  s.t = setTimeout(function () { s.post(el, 'EventClick|' + el.getAttribute('data-value')); }, 300); },\n" +
            " dbl: function (ev, el) { clearTimeout(this.t); this.post(el, 'EventDoubleClick|' + el.getAttribute('data-value')); },\n" +
            " del: function (ev, el) { ev.stopPropagation(); ev.preventDefault(); this.post(el, 'EventDelete|' + el.getAttribute('data-value')); },\n" +
            " drag: function (ev, el, kind) { ev.stopPropagation(); ev.dataTransfer.setData('text', kind + '|' + el.getAttribute('data-value'));\n" +
            "  var c = el.closest('.dp_calendar'); setTimeout(function () { c.classList.add('dp_dragging'); }, 0); },\n" +
            " end: function (ev, el) { el.closest('.dp_calendar').classList.remove('dp_dragging'); },\n" +
            " drop: function (ev, el) { ev.preventDefault(); var d = ev.dataTransfer.getData('text'), i = d.indexOf('|'); if (i < 0) return;\n" +
            "  this.post(el, (d.substring(0, i) == 'resize' ? 'EventResize|' : 'EventMove|') + d.substring(i + 1) + '|' + el.getAttribute('data-start')); }\n" +
            "};\n";

        static void Open(HtmlTextWriter w, string tag, params string[] attributes)
        {
            for (int i = 0; i < attributes.Length; i += 2)
                w.AddAttribute(attributes[i], attributes[i + 1]);
            w.RenderBeginTag(tag);
        }

        static void RenderBubble(HtmlTextWriter w, DayPilotBubble bubble, RenderEventArgs e)
        {
            if (bubble == null)
                return;
            string html = bubble.GetBubbleHtml(e);
            if (string.IsNullOrEmpty(html))
                return;
            Open(w, "div", "class", "dp_bubble", "style", "display:none");
            w.Write(html);
            w.RenderEndTag();
        }

        /// <summary>
        /// The whole grid is written here as server-side HTML, with a small inline script that
        /// posts back. The library's calendar, unlike this stub, is drawn in the browser by its own
        /// JavaScript from event data sent with the page.
        /// </summary>
        protected override void Render(HtmlTextWriter w)
        {
            DateTime first = StartDate.Date;
            // Only business hours get rows here, two fixed half-hour cells per hour, so the
            // defaults of 9 and 18 give 18 cells. The library's calendar also has the hours
            // outside business hours, which HeightSpec shows or scrolls to, and its cell length
            // follows CellDuration, which this stub lacks.
            int ch = CellHeight, begin = BusinessBeginsHour, rows = Math.Max(0, (BusinessEndsHour - begin) * 2);
            DayPilotBubble bubble = FindBubble();

            Open(w, "div", "id", ClientID, "class", "dp_calendar", "data-uid", UniqueID);
            w.Write("<style>" + Css + "</style>");
            if (message != null)
            {
                Open(w, "div", "class", "dp_message");
                w.WriteEncodedText(message);
                w.RenderEndTag();
            }
            Open(w, "table", "class", "dp_grid", "cellspacing", "0", "cellpadding", "0",
                "style", "border-collapse:collapse;width:100%;table-layout:fixed;font-size:12px");
            Open(w, "tr");
            Open(w, "td", "class", "dp_corner", "style", "width:50px");
            w.RenderEndTag();
            for (int d = 0; d < Days; d++)
            {
                DateTime day = first.AddDays(d);
                Open(w, "td", "class", "dp_colheader", "data-date", day.ToString("yyyy-MM-dd", Inv),
                    "style", "text-align:center;border:1px solid #ccc;padding:2px");
                w.WriteEncodedText(day.ToString("ddd dd'/'MM", CultureInfo.CurrentCulture));
                w.RenderEndTag();
            }
            w.RenderEndTag();

            Open(w, "tr");
            Open(w, "td", "class", "dp_rowheaders", "style", "vertical-align:top;padding:0");
            for (int h = begin; h < BusinessEndsHour; h++)
            {
                DateTime hourStart = first.AddHours(h);
                Open(w, "div", "class", "dp_rowheader", "data-hour", h.ToString(Inv),
                    "style", "height:" + (2 * ch) + "px;box-sizing:border-box;border-bottom:1px solid #ccc;text-align:right;padding-right:4px");
                w.WriteEncodedText(h + ":00");
                RenderBubble(w, bubble, new RenderTimeBubbleEventArgs(hourStart, hourStart.AddHours(1)));
                w.RenderEndTag();
            }
            w.RenderEndTag();

            for (int d = 0; d < Days; d++)
            {
                DateTime day = first.AddDays(d);
                Open(w, "td", "class", "dp_day", "data-date", day.ToString("yyyy-MM-dd", Inv),
                    "style", "vertical-align:top;padding:0;border-left:1px solid #ccc;border-right:1px solid #ccc");
                Open(w, "div", "class", "dp_column", "style", "position:relative;height:" + (rows * ch) + "px");
                for (int r = 0; r < rows; r++)
                {
                    DateTime cellStart = day.AddHours(begin).AddMinutes(30 * r);
                    Open(w, "div", "class", "dp_cell", "data-start", cellStart.ToString(DateFormat, Inv),
                        "style", "height:" + ch + "px;box-sizing:border-box;border-bottom:1px solid " + (r % 2 == 0 ? "#eee" : "#ccc"),
                        "onclick", "dpStub.cell(event, this)", "ondragover", "event.preventDefault()", "ondrop", "dpStub.drop(event, this)");
                    RenderBubble(w, bubble, new RenderCellBubbleEventArgs(day.ToString("yyyy-MM-dd", Inv), cellStart, cellStart.AddMinutes(30)));
                    w.RenderEndTag();
                }
                // An event is drawn only in the column of the day it starts on and is clipped at
                // that column's bottom. The library instead splits an event that crosses midnight
                // over the days it covers.
                foreach (EventInfo ev in events)
                    if (ev.Start.Date == day)
                        RenderEvent(w, ev, day.AddHours(begin), rows * ch, bubble);
                w.RenderEndTag();
                w.RenderEndTag();
            }
            w.RenderEndTag();
            w.RenderEndTag();

            w.Write("<script type=\"text/javascript\">\n" + Script + "</script>");
            w.RenderEndTag();
        }

        void RenderEvent(HtmlTextWriter w, EventInfo ev, DateTime dayBegin, int total, DayPilotBubble bubble)
        {
            int ch = CellHeight;
            double top = (ev.Start - dayBegin).TotalMinutes / 30 * ch;
            double bottom = Math.Min(top + (ev.End - ev.Start).TotalMinutes / 30 * ch, total);
            top = Math.Max(0, Math.Min(top, total - ch));
            double height = Math.Max(bottom - top, ch / 2.0);

            BeforeEventRenderEventArgs args = new BeforeEventRenderEventArgs(ev.Value, HttpUtility.HtmlEncode(ev.Text));
            if (BeforeEventRender != null)
                BeforeEventRender(this, args);

            // Each event spans the full column width here, so events that overlap are drawn on top
            // of one another. The library places overlapping events side by side in narrower
            // columns.
            string style = string.Format(Inv, "position:absolute;top:{0}px;height:{1}px;left:0;right:0;box-sizing:border-box;" +
                "background:{2};border:1px solid #999;border-left:5px solid {3};cursor:pointer", top, height, args.BackgroundColor, args.DurationBarColor);
            Open(w, "div", "class", "dp_event", "data-value", ev.Value, "data-start", ev.Start.ToString(DateFormat, Inv),
                "data-end", ev.End.ToString(DateFormat, Inv), "style", style, "draggable", "true",
                "onclick", "dpStub.click(event, this)", "ondblclick", "dpStub.dbl(event, this)",
                "ondragstart", "dpStub.drag(event, this, 'move')", "ondragend", "dpStub.end(event, this)");
            Open(w, "div", "class", "dp_event_inner", "style", "height:100%;overflow:hidden;padding:1px 14px 1px 2px");
            w.Write(args.InnerHTML);
            w.RenderEndTag();
            Open(w, "a", "class", "dp_delete", "data-value", ev.Value, "href", "javascript:void(0)", "title", "Delete",
                "style", "position:absolute;top:0;right:3px;text-decoration:none", "onclick", "dpStub.del(event, this)");
            w.Write("x");
            w.RenderEndTag();
            Open(w, "div", "class", "dp_resize", "data-value", ev.Value, "draggable", "true",
                "style", "position:absolute;left:0;right:0;bottom:0;height:5px;cursor:s-resize",
                "onclick", "event.stopPropagation()", "ondragstart", "dpStub.drag(event, this, 'resize')");
            w.RenderEndTag();
            RenderBubble(w, bubble, new RenderEventBubbleEventArgs(ev.Value, ev.Text, ev.Start, ev.End));
            w.RenderEndTag();
        }
    }
}
