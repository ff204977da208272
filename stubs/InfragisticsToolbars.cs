// Stand-in for Infragistics UltraWinToolbars: a toolbars manager whose tools (by key) are shown as
// buttons of a System.Windows.Forms.ToolStrip in the top dock area, raising ToolClick with the tool.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Uses WinForms to imitate a toolbars manager. Tools are registered by key on the manager, and
    /// each toolbar lists tool keys. Each dock area bound to the manager rebuilds a ToolStrip of
    /// buttons from these, and clicking a button raises ToolClick with its tool. Rebuilds are held
    /// back between BeginInit and EndInit.
    /// </summary>
    public enum ToolDisplayStyle { ImageAndText, TextOnlyAlways }

    public enum DockedPosition { Top, Bottom, Left, Right }

    public class SharedProps
    {
        internal ToolBase tool;
        private string caption = "";
        private bool visible = true, enabled = true;

        public string Caption { get { return caption; } set { caption = value; tool.changed(); } }
        public bool Visible { get { return visible; } set { visible = value; tool.changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; tool.changed(); } }
        public string ToolTipText { get; set; }
    }

    public abstract class ToolBase
    {
        internal UltraToolbarsManager manager;
        private string key;
        private SharedProps sharedProps = new SharedProps();

        protected ToolBase(string key)
        {
            this.key = key;
            sharedProps.tool = this;
        }

        public string Key { get { return key; } }
        public SharedProps SharedProps { get { return sharedProps; } }

        internal void changed()
        {
            if (manager != null) manager.refresh();
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    // the manager's tools, or the keys of the tools a toolbar shows
    public class ToolsCollection
    {
        private UltraToolbarsManager manager;
        private List<ToolBase> list = new List<ToolBase>();
        private List<string> keys = new List<string>();

        internal ToolsCollection(UltraToolbarsManager manager) { this.manager = manager; }

        public ToolBase this[string key]
        {
            get
            {
                foreach (ToolBase t in list) if (string.Compare(t.Key, key, true) == 0) return t;
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }

        public bool Exists(string key)
        {
            foreach (ToolBase t in list) if (string.Compare(t.Key, key, true) == 0) return true;
            return false;
        }

        public void Add(ToolBase tool)
        {
            list.Add(tool);
            keys.Add(tool.Key);
            if (manager != null) { tool.manager = manager; manager.refresh(); }
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase t in tools) Add(t);
        }

        // on a toolbar: shows the manager's tool with this key
        public void AddTool(string key)
        {
            keys.Add(key);
        }

        internal List<string> toolKeys { get { return keys; } }
    }

    public class UltraToolbar
    {
        private ToolsCollection tools = new ToolsCollection(null);

        public UltraToolbar(string key)
        {
            Text = key;
        }

        public string Text { get; set; }
        public ToolsCollection Tools { get { return tools; } }
        public DockedPosition DockedPosition { get; set; }
        public int DockedColumn { get; set; }
        /// <summary>
        /// DockedColumn and DockedRow are stored but never read when building. All toolbars docked
        /// on one side share a single strip in the order they were added, unlike the library, which
        /// lays toolbars out in rows and columns.
        /// </summary>
        public int DockedRow { get; set; }
    }

    public class ToolbarsCollection : IEnumerable
    {
        private UltraToolbarsManager manager;
        private List<UltraToolbar> list = new List<UltraToolbar>();

        internal ToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }

        public UltraToolbar this[int index] { get { return list[index]; } }

        public void Add(UltraToolbar toolbar)
        {
            list.Add(toolbar);
            manager.refresh();
        }

        public void AddRange(UltraToolbar[] toolbars)
        {
            foreach (UltraToolbar t in toolbars) Add(t);
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class ToolClickEventArgs : EventArgs
    {
        private ToolBase tool;
        public ToolClickEventArgs(ToolBase tool) { this.tool = tool; }
        public ToolBase Tool { get { return tool; } }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class MenuSettings
    {
        public bool ForceSerialization { get; set; }
    }

    public class ToolbarSettings
    {
        public bool ForceSerialization { get; set; }
        /// <summary>
        /// ToolDisplayStyle is stored but never read. Buttons always show their caption text,
        /// whereas the library changes how tools are drawn according to this setting.
        /// </summary>
        public ToolDisplayStyle ToolDisplayStyle { get; set; }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private ToolsCollection tools;
        private ToolbarsCollection toolbars;
        private List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private int initializing;

        public event ToolClickEventHandler ToolClick;

        public UltraToolbarsManager()
        {
            tools = new ToolsCollection(this);
            toolbars = new ToolbarsCollection(this);
            MenuSettings = new MenuSettings();
            ToolbarSettings = new ToolbarSettings();
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public ToolsCollection Tools { get { return tools; } }
        public ToolbarsCollection Toolbars { get { return toolbars; } }
        public MenuSettings MenuSettings { get; private set; }
        public ToolbarSettings ToolbarSettings { get; private set; }
        public Control DockWithinContainer { get; set; }

        public void BeginInit() { initializing++; }

        public void EndInit()
        {
            if (initializing > 0) initializing--;
            refresh();
        }

        internal void addDockArea(UltraToolbarsDockArea area)
        {
            if (!dockAreas.Contains(area)) dockAreas.Add(area);
            refresh();
        }

        internal void refresh()
        {
            if (initializing > 0) return;
            foreach (UltraToolbarsDockArea area in dockAreas) area.build(this);
        }

        internal void onToolClick(ToolBase tool)
        {
            if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
        }
    }

    // the strip along a side of the form holding the toolbars docked there
    public class UltraToolbarsDockArea : Control
    {
        private UltraToolbarsManager manager;
        private DockedPosition position;
        private ToolStrip strip;

        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set { manager = value; if (manager != null) manager.addDockArea(this); }
        }

        public DockedPosition DockedPosition
        {
            get { return position; }
            set
            {
                position = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom
                    : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
                if (manager != null) build(manager);
            }
        }

        internal void build(UltraToolbarsManager m)
        {
            if (strip != null) { Controls.Remove(strip); strip.Dispose(); strip = null; }
            strip = new ToolStrip();
            strip.Dock = DockStyle.Fill;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            bool any = false;
            foreach (UltraToolbar toolbar in m.Toolbars)
            {
                if (toolbar.DockedPosition != position) continue;
                foreach (string key in toolbar.Tools.toolKeys)
                {
                    if (!m.Tools.Exists(key)) continue;
                    ToolBase tool = m.Tools[key];
                    if (!tool.SharedProps.Visible) continue;
                    ToolStripButton b = new ToolStripButton(tool.SharedProps.Caption);
                    b.Enabled = tool.SharedProps.Enabled;
                    b.ToolTipText = tool.SharedProps.ToolTipText;
                    b.Click += delegate (object s, EventArgs e) { m.onToolClick(tool); };
                    strip.Items.Add(b);
                    any = true;
                }
                if (any) strip.Items.Add(new ToolStripSeparator());
            }
            Controls.Add(strip);
            if (position == DockedPosition.Top || position == DockedPosition.Bottom)
                Height = any ? strip.PreferredSize.Height : 0;
            else Width = 0;
            placeOverflow();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            placeOverflow();
        }

        // tools that do not fit go to the overflow button's menu; Mono paints them over the first tools when left to decide itself
        private void placeOverflow()
        {
            if (strip == null || Width <= 0 || (position != DockedPosition.Top && position != DockedPosition.Bottom)) return;
            int room = Width - 24, used = 0;
            foreach (ToolStripItem item in strip.Items)
            {
                used += item.GetPreferredSize(System.Drawing.Size.Empty).Width + item.Margin.Horizontal;
                item.Overflow = used <= room ? ToolStripItemOverflow.Never : ToolStripItemOverflow.Always;
            }
            strip.PerformLayout();
        }
    }
}
