/*
 * Replaces the Windows Forms current cursor with a given one and puts the earlier cursor back on
 * Dispose, so a using block shows that cursor, such as ShowWait's wait cursor, while it runs.
 */
using System;

namespace QualaTor.Utilities
{
    public class CursorManager : IDisposable
    {
        private System.Windows.Forms.Cursor _StartCursor;
        private bool _DisposedOf = false;

        public CursorManager(System.Windows.Forms.Cursor newCursor)
        {
            // The old cursor must be read before the assignment below, or Dispose would restore
            // the new one.
            StartCursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = newCursor;
        }

        private System.Windows.Forms.Cursor StartCursor
        {
            get { return _StartCursor; }
            set { _StartCursor = value; }
        }

        public static CursorManager ShowWait()
        {
            return new CursorManager(System.Windows.Forms.Cursors.WaitCursor);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // A repeated Dispose restores nothing, so the cursor is put back at most once.
            if (!_DisposedOf)
            {
                if (disposing)
                {
                    System.Windows.Forms.Cursor.Current = StartCursor;
                }
            }
            _DisposedOf = true;
        }
    }
}
