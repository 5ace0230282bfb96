/*
 * Delegate types for the library's events, each pairing the sending object with an event-specific
 * arguments type.
 */
using System.Windows.Forms;

namespace GarneNix
{
    /// <summary>
    /// Follows the standard .NET sender-plus-arguments event pattern, so any method with this
    /// signature can be attached to such an event.
    /// </summary>
    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);
    public delegate void CameraDraggedEventHandler(object sender, CameraDraggedEventArgs e); 
    public delegate void CancelSimpleEventHandler(object sender, CancelSimpleEventArgs e);
    public delegate void ConnectionEventHandler(object sender, ConnectionEventArgs e);
    public delegate void DateTimeEventHandler(object sender, DateTimeEventArgs e);
    public delegate void DayTimeEventHandler(object sender, DayTimeEventArgs e);
    public delegate void GridEventHandler(object sender, GridEventArgs e);
    public delegate void NotificationEventHandler(object sender, NotificationEventArgs e); 
    public delegate void PositionEventHandler(object sender, PositionEventArgs e);
    public delegate void SimpleEventHandler(object sender, SimpleEventArgs e);
    public delegate void StringEventHandler(object sender, StringEventArgs e);
    /// <summary>
    /// Handlers return void, so a handler can report back only through its arguments object.
    /// </summary>
    public delegate void ViewChangedEventHandler(object sender, ViewChangedEventArgs e);
}
