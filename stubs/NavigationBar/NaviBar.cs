// Stand-in for the Guifreaks NavigationBar: an Outlook-style bar of bands stacked top to bottom; each band is a header button over a ClientArea, and the active band's ClientArea fills the space left.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Guifreaks.NavigationBar
{
    public delegate void NaviBandEventHandler(object sender, NaviBandEventArgs e);

    public class NaviBandEventArgs : EventArgs
    {
        internal NaviBandEventArgs(NaviBand newActiveBand) { NewActiveBand = newActiveBand; }
        public NaviBand NewActiveBand { get; }
    }

    public class NaviBand : Control
    {
        internal const int HeaderHeight = 26;
        readonly Button header = new Button { Dock = DockStyle.Top, Height = HeaderHeight, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft };

        public NaviBand()
        {
            Controls.Add(ClientArea);
            Controls.Add(header);
            header.Click += (s, e) =>
            {
                if (Parent is NaviBar bar) bar.ActiveBand = this;
                OnClick(e);
            };
        }

        public Panel ClientArea { get; } = new Panel { Dock = DockStyle.Fill };

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            header.Text = Text;
        }
    }

    public class NaviBandCollection : Collection<NaviBand>
    {
        readonly NaviBar bar;
        internal NaviBandCollection(NaviBar bar) { this.bar = bar; }

        protected override void InsertItem(int index, NaviBand item)
        {
            base.InsertItem(index, item);
            bar.Controls.Add(item);
            if (bar.ActiveBand == null) bar.ActiveBand = item;
            bar.PerformLayout();
        }
    }

    public class NaviBar : Control
    {
        NaviBand active;

        public NaviBar() { Bands = new NaviBandCollection(this); }

        public NaviBandCollection Bands { get; }

        public event NaviBandEventHandler ActiveBandChanging;

        internal NaviBand ActiveBand
        {
            get => active;
            set
            {
                if (value == active) return;
                ActiveBandChanging?.Invoke(this, new NaviBandEventArgs(value));
                active = value;
                PerformLayout();
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int y = 0, free = Math.Max(0, ClientSize.Height - Bands.Count * NaviBand.HeaderHeight);
            foreach (var b in Bands)
            {
                int h = NaviBand.HeaderHeight + (b == active ? free : 0);
                b.SetBounds(0, y, ClientSize.Width, h);
                y += h;
            }
        }
    }
}
