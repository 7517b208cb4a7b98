using System;
using System.Windows.Forms;

namespace BelveVik {

    /// <summary>
    /// with this helper class it's possible to show a hourglass while execute a calculation don't forget to close the hourglass
    /// use the using switch to to so carefully:
    /// 
    /// using(ShowHourglass sh = new ShowHourglass())
    /// {
    ///     //calculate something     
    /// } 
    /// 
    /// </summary>
    public class ShowHourglass : IDisposable {
        
        private Cursor previousCursor;

        /// <summary>
        /// shows a hourglass on the screen
        /// </summary>
        public ShowHourglass() {
            // Saved before the change so Dispose restores whatever cursor was active, not a fixed
            // default.
            previousCursor = Cursor.Current;
            Cursor.Current = Cursors.AppStarting;
        }

        /// <summary>
        /// remove the hourglass
        /// </summary>
        public void Dispose() {
            // Without this call the busy cursor stays; repeated calls just reapply the saved
            // cursor.
            Cursor.Current = previousCursor;
        }
    }
}
