// Stand-in for the game's script host (GTA.Script): the host raises Tick and KeyDown; Wait lets no
// game time pass, since nothing runs beside the scripts.
using System;
using System.Windows.Forms;

namespace GTA
{
    public abstract class Script : IDisposable
    {
        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;

        public int Interval { get; set; }

        public static void Wait(int ms)
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        internal void RaiseTick()
        {
            if (Tick != null) Tick(this, EventArgs.Empty);
        }

        internal void RaiseKeyDown(Keys key)
        {
            if (KeyDown != null) KeyDown(this, new KeyEventArgs(key));
        }
    }
}
