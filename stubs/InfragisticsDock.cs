// Stand-in for Infragistics UltraWinDock: a dock manager whose docked control panes live in
// WindowDockingArea / DockableWindow panels. Unpinning a pane hides its area and puts a tab with the
// pane's text in the matching UnpinnedTabArea; clicking the tab flies the pane out, FlyIn hides it again.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>
    /// Only hides and shows the panels that already hold each pane. Unlike the real dock manager,
    /// panes cannot be dragged, floated or moved to another side. DockedTop is the only location,
    /// and only panes docked at the top get an unpinned tab.
    /// </summary>
    public enum DockedLocation { DockedTop }

    public enum WindowStyle { VisualStudio, VisualStudio2005 }

    public abstract class DockablePaneBase
    {
        internal UltraDockManager manager;
        public string Text { get; set; }
        public Size Size { get; set; }
    }

    public class DockablePanesCollection : IEnumerable
    {
        private List<DockablePaneBase> list = new List<DockablePaneBase>();

        public void AddRange(DockablePaneBase[] panes) { list.AddRange(panes); }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class DockAreaPane : DockablePaneBase
    {
        private DockedLocation location;
        private DockablePanesCollection panes = new DockablePanesCollection();

        public DockAreaPane(DockedLocation location, Guid id) { this.location = location; }

        public DockedLocation DockedLocation { get { return location; } }
        public DockablePanesCollection Panes { get { return panes; } }
    }

    public class DockableControlPane : DockablePaneBase
    {
        internal DockAreaPane area;
        private bool pinned = true;

        public DockableControlPane(Guid id, Guid parentId, int parentIndex, Guid floatingParentId, int floatingIndex) { }

        public Control Control { get; set; }
        public Size FlyoutSize { get; set; }
        public Rectangle OriginalControlBounds { get; set; }

        public bool Pinned
        {
            get { return pinned; }
            set
            {
                pinned = value;
                if (manager != null) manager.showPane(this, value);
            }
        }

        public void Activate()
        {
            if (Control != null) Control.Focus();
        }
    }

    public class DockAreasCollection
    {
        private UltraDockManager manager;
        private List<DockAreaPane> list = new List<DockAreaPane>();

        internal DockAreasCollection(UltraDockManager manager) { this.manager = manager; }

        public void AddRange(DockAreaPane[] areas)
        {
            foreach (DockAreaPane a in areas)
            {
                list.Add(a);
                foreach (DockablePaneBase p in a.Panes)
                {
                    p.manager = manager;
                    DockableControlPane cp = p as DockableControlPane;
                    if (cp != null) { cp.area = a; manager.ControlPanes.add(cp); }
                }
            }
        }
    }

    public class ControlPanesCollection : IEnumerable
    {
        private List<DockableControlPane> list = new List<DockableControlPane>();

        internal void add(DockableControlPane pane) { list.Add(pane); }

        public DockableControlPane this[int index] { get { return list[index]; } }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class PaneButtonEventArgs : EventArgs
    {
    }

    public delegate void PaneButtonEventHandler(object sender, PaneButtonEventArgs e);

    public class UltraDockManager : Component, ISupportInitialize
    {
        private DockAreasCollection dockAreas;
        private ControlPanesCollection controlPanes = new ControlPanesCollection();
        internal List<Control> areas = new List<Control>();

        // raised by the pin button on an unpinned pane's tab
        public event PaneButtonEventHandler AfterPaneButtonClick;

        public UltraDockManager()
        {
            dockAreas = new DockAreasCollection(this);
        }

        public DockAreasCollection DockAreas { get { return dockAreas; } }
        public ControlPanesCollection ControlPanes { get { return controlPanes; } }
        /// <summary>
        /// Both are only stored. The real manager docks its areas into HostControl and draws its
        /// panes in the chosen WindowStyle.
        /// </summary>
        public Control HostControl { get; set; }
        public WindowStyle WindowStyle { get; set; }

        // hides every unpinned pane that is flown out
        public void FlyIn()
        {
            foreach (DockableControlPane p in controlPanes)
                if (!p.Pinned) showArea(p, false);
        }

        public void ShowAll()
        {
            foreach (DockableControlPane p in controlPanes)
                if (p.Pinned) showArea(p, true);
        }

        public void BeginInit() { }
        public void EndInit() { }

        internal void showPane(DockableControlPane pane, bool pinned)
        {
            showArea(pane, pinned);
            UnpinnedTabArea tabs = tabAreaFor(pane);
            if (tabs != null) tabs.showTab(pane, !pinned);
        }

        internal void flyOut(DockableControlPane pane)
        {
            showArea(pane, true);
            pane.Activate();
        }

        internal void paneButtonClick()
        {
            if (AfterPaneButtonClick != null) AfterPaneButtonClick(this, new PaneButtonEventArgs());
        }

        // the WindowDockingArea holding the pane's control
        private void showArea(DockableControlPane pane, bool visible)
        {
            for (Control c = pane.Control; c != null; c = c.Parent)
                if (c is WindowDockingArea) { c.Visible = visible; return; }
            if (pane.Control != null) pane.Control.Visible = visible;
        }

        private UnpinnedTabArea tabAreaFor(DockableControlPane pane)
        {
            foreach (Control c in areas)
            {
                UnpinnedTabArea t = c as UnpinnedTabArea;
                if (t != null && t.Dock == DockStyle.Top && pane.area != null && pane.area.DockedLocation == DockedLocation.DockedTop) return t;
            }
            return null;
        }
    }

    public class UnpinnedTabArea : Control
    {
        private UltraDockManager owner;
        private Panel tab;

        public UltraDockManager Owner
        {
            get { return owner; }
            set { owner = value; if (value != null) value.areas.Add(this); }
        }

        internal void showTab(DockableControlPane pane, bool show)
        {
            // Clearing first means the area holds at most one tab, for the pane handled last, and
            // pinning any pane removes it. The real tab area keeps a tab for every unpinned pane
            // on that side.
            Controls.Clear();
            if (!show) { Height = 0; return; }
            tab = new Panel();
            tab.Dock = DockStyle.Left;
            tab.Width = 200;
            Button open = new Button();
            open.Text = pane.Text;
            open.Dock = DockStyle.Fill;
            open.FlatStyle = FlatStyle.Flat;
            open.TabStop = false;
            open.Click += delegate (object s, EventArgs e) { owner.flyOut(pane); };
            Button pin = new Button();
            pin.Text = "Pin";
            pin.Dock = DockStyle.Right;
            pin.Width = 36;
            pin.FlatStyle = FlatStyle.Flat;
            pin.TabStop = false;
            pin.Click += delegate (object s, EventArgs e) { pane.Pinned = true; owner.paneButtonClick(); };
            tab.Controls.Add(open);
            tab.Controls.Add(pin);
            Controls.Add(tab);
            Height = 22;
        }
    }

    public class AutoHideControl : Control
    {
        // holds a flown-out pane in the real library; empty here, so it must not cover the form
        public AutoHideControl() { Visible = false; }

        public UltraDockManager Owner { get; set; }
    }

    public class WindowDockingArea : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class DockableWindow : Panel
    {
        public UltraDockManager Owner { get; set; }
    }
}
