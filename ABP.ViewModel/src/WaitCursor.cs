/*
 * Shows the WPF wait cursor from construction until Dispose, then restores the previous override
 * cursor, so nested using blocks unwind correctly.
 */
using System;
using System.Windows.Input;

namespace ABP.ViewModel
{
    public class WaitCursor : IDisposable
    {
        private Cursor _previousCursor;

        public WaitCursor()
        {
            _previousCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait; 
        }

        #region IDisposable Members

        public void Dispose()
        {
            Mouse.OverrideCursor = _previousCursor;
        }

        #endregion
    }
}
