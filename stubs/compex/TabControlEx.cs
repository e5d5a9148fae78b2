// Stand-in for compex.TabControlEx (outside control, not served): a TabControl whose tab strip
// can be hidden, so its pages are switched by SelectedIndex only.
using System.Drawing;
using System.Windows.Forms;

namespace compex
{
    public class TabControlEx : TabControl
    {
        private bool _showTabHeaders = true;

        /// <summary>
        /// False hides the tab strip; the selected page then fills the control.
        /// </summary>
        public bool ShowTabHeaders
        {
            get { return _showTabHeaders; }
            set
            {
                _showTabHeaders = value;
                if (!value)
                {
                    Appearance = TabAppearance.FlatButtons;
                    SizeMode = TabSizeMode.Fixed;
                    ItemSize = new Size(0, 1);
                }
                PerformLayout();
                Invalidate();
            }
        }

        public override Rectangle DisplayRectangle
        {
            get { return _showTabHeaders ? base.DisplayRectangle : ClientRectangle; }
        }
    }
}
