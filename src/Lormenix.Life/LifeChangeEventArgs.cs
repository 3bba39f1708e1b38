/*
 * Defines the LifeChange event signature and the kinds of change it reports: initial load,
 * resizing, clearing, random filling, stepping a generation or toggling one cell.
 */
namespace Lormenix.Life
{
    public delegate void LifeChangeEventHandler(object sender, LifeChangeEventArgs e);

    public enum LifeEvent { Init, Resize, Clear, Fill, Next, Cell }

    public class LifeChangeEventArgs
    {
        private LifeEvent le;

        public LifeChangeEventArgs(LifeEvent le)
        {
            this.le = le;
        }

        public LifeEvent Event
        {
            get
            {
                return le;
            }
        }
    }
}
