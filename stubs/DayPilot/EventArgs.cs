// Stand-in for the DayPilot library, written from this project's callers.
using System;

namespace DayPilot.Web.Ui.Events
{
    public enum CrosshairType { Both }

    public class TimeRangeSelectedEventArgs : EventArgs
    {
        public TimeRangeSelectedEventArgs(DateTime start, DateTime end) { Start = start; End = end; }
        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }
    }

    public class DayPilotEventArgs : EventArgs
    {
        public DayPilotEventArgs(string value) { Value = value; }
        public string Value { get; private set; }
    }

    public class EventDeleteEventArgs : DayPilotEventArgs
    {
        public EventDeleteEventArgs(string value) : base(value) { }
    }

    public class EventMoveEventArgs : DayPilotEventArgs
    {
        public EventMoveEventArgs(string value, DateTime newStart, DateTime newEnd) : base(value)
        {
            NewStart = newStart;
            NewEnd = newEnd;
        }
        public DateTime NewStart { get; private set; }
        public DateTime NewEnd { get; private set; }
    }

    public class EventResizeEventArgs : EventMoveEventArgs
    {
        public EventResizeEventArgs(string value, DateTime newStart, DateTime newEnd) : base(value, newStart, newEnd) { }
    }

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(string command) { Command = command; }
        public string Command { get; private set; }
    }

    public delegate void TimeRangeSelectedEventHandler(object sender, TimeRangeSelectedEventArgs e);
    public delegate void DayPilotEventHandler(object sender, DayPilotEventArgs e);
    public delegate void EventDeleteEventHandler(object sender, EventDeleteEventArgs e);
    public delegate void EventMoveEventHandler(object sender, EventMoveEventArgs e);
    public delegate void EventResizeEventHandler(object sender, EventResizeEventArgs e);
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);
}

namespace DayPilot.Web.Ui.Events.Common
{
    [Serializable]
    public class EventInfo
    {
        public EventInfo() { }
        public EventInfo(string value, string text, DateTime start, DateTime end)
        {
            Value = value; Text = text; Start = start; End = end;
        }
        public string Value { get; set; }
        public string Text { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }
}

namespace DayPilot.Web.Ui.Events.Scheduler
{
    public class BeforeEventRenderEventArgs : EventArgs
    {
        public BeforeEventRenderEventArgs(string value, string innerHtml)
        {
            Value = value;
            InnerHTML = innerHtml;
            BackgroundColor = "#fff";
            DurationBarColor = "blue";
        }
        public string Value { get; private set; }
        public string InnerHTML { get; set; }
        public string BackgroundColor { get; set; }
        public string DurationBarColor { get; set; }
    }

    public delegate void BeforeEventRenderEventHandler(object sender, BeforeEventRenderEventArgs e);
}

namespace DayPilot.Web.Ui.Events.Bubble
{
    public class RenderEventArgs : EventArgs
    {
        public string InnerHTML { get; set; }
    }

    public class RenderEventBubbleEventArgs : RenderEventArgs
    {
        public RenderEventBubbleEventArgs(string value, string text, DateTime start, DateTime end)
        {
            Value = value; Text = text; Start = start; End = end;
        }
        public string Value { get; private set; }
        public string Text { get; private set; }
        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }
    }

    public class RenderTimeBubbleEventArgs : RenderEventArgs
    {
        public RenderTimeBubbleEventArgs(DateTime start, DateTime end) { Start = start; End = end; }
        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }
    }

    public class RenderCellBubbleEventArgs : RenderEventArgs
    {
        public RenderCellBubbleEventArgs(string resourceId, DateTime start, DateTime end)
        {
            ResourceId = resourceId; Start = start; End = end;
        }
        public string ResourceId { get; private set; }
        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }
    }

    public delegate void RenderEventHandler(object sender, RenderEventArgs e);
}
