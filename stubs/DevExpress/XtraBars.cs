// Stand-in for DevExpress XtraBars and Ribbon (commercial, served by no registry here), built on
// Windows Forms with only the members that SnapCola calls: the ribbon is a ToolStrip, its status bar
// a StatusStrip.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : Form
    {
    }

    public class RibbonControl : ToolStrip
    {
    }

    public class RibbonStatusBar : StatusStrip
    {
    }
}

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
    }

    public class BarButtonItem : ToolStripButton
    {
        public BarButtonItem()
        {
            ItemAppearance = new BarItemAppearance(this);
        }

        public string Caption { get { return Text; } set { Text = value; } }

        // the normal look of the button: its BackColor is the button's
        public BarItemAppearance ItemAppearance { get; private set; }

        public event ItemClickEventHandler ItemClick;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }
    }

    public class BarItemAppearance
    {
        private ToolStripItem item;

        public BarItemAppearance(ToolStripItem item)
        {
            this.item = item;
        }

        public BarItemAppearance Normal { get { return this; } }

        public Color BackColor { get { return item.BackColor; } set { item.BackColor = value; } }
    }

    public class BarStaticItem : ToolStripStatusLabel
    {
        public string Caption { get { return Text; } set { Text = value; } }
    }
}
