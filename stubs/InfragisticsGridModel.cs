// Stand-in for Infragistics UltraWinGrid: the layout object model (layout, overrides, bands, columns,
// headers), the enums and the event argument types. The grid control itself is in InfragisticsGrid.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// This stub defines only the members used here; the library's AllowAddNew also has template
    /// add-row values such as TemplateOnBottom.
    /// </summary>
    public enum AllowAddNew { Default, No, Yes, FixedAddRowOnTop }
    /// <summary>
    /// This stub lacks the library's Disabled activation value.
    /// </summary>
    public enum Activation { AllowEdit, ActivateOnly, NoEdit }
    /// <summary>
    /// Only Ascending is defined here; the library also has None and Descending.
    /// </summary>
    public enum SortIndicator { Ascending }
    public enum ColumnStyle { DropDownList, DropDownValidate }
    public enum RowSelectorNumberStyle { RowIndex }
    public enum RowSelectorHeaderStyle { SeparateElement, ColumnChooserButton }
    public enum AutoFitStyle { ResizeAllColumns, ExtendLastColumn }
    public enum RowConnectorStyle { Solid }
    public enum Scrollbars { Vertical }
    public enum TabNavigation { NextCell, NextControlOnLastCell }
    public enum CellClickAction { EditAndSelectText, RowSelect }
    public enum HeaderClickAction { SortMulti }
    public enum ScrollBounds { ScrollToFill }
    public enum ScrollStyle { Immediate }
    public enum ViewStyleBand { OutlookGroupBy }
    public enum SelectType { None, Extended }
    public enum UltraGridAction { EnterEditMode, ExitEditMode }
    public enum FilterUIType { FilterRow }

    public class BeforeRowInsertEventArgs : CancelEventArgs { }
    public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);

    public class RowEventArgs : EventArgs
    {
        private UltraGridRow row;
        public RowEventArgs(UltraGridRow row) { this.row = row; }
        public UltraGridRow Row { get { return row; } }
    }
    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public class CellEventArgs : EventArgs
    {
        private UltraGridCell cell;
        public CellEventArgs(UltraGridCell cell) { this.cell = cell; }
        public UltraGridCell Cell { get { return cell; } }
    }
    public delegate void CellEventHandler(object sender, CellEventArgs e);

    /// <summary>
    /// In this stub these arguments carry only Cancel; the library's arguments for leaving edit
    /// mode also say whether the edit is being cancelled.
    /// </summary>
    public class BeforeExitEditModeEventArgs : CancelEventArgs { }
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);

    /// <summary>
    /// In this stub these arguments carry only Cancel; the library's arguments also give the rows
    /// being deleted and whether to show the delete prompt.
    /// </summary>
    public class BeforeRowsDeletedEventArgs : CancelEventArgs { }
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);

    /// <summary>
    /// These arguments are empty in this stub; the library's arguments give the double-clicked Row.
    /// </summary>
    public class DoubleClickRowEventArgs : EventArgs
    {
    }
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);

    public class GroupByBox
    {
        public GroupByBox()
        {
            Appearance = new Appearance();
            BandLabelAppearance = new Appearance();
            PromptAppearance = new Appearance();
        }
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public class UltraGridOverride
    {
        internal EventHandler changed;
        private AllowAddNew allowAddNew;
        private DefaultableBoolean allowDelete, allowUpdate, rowSelectors;

        public UltraGridOverride()
        {
            ActiveCellAppearance = new Appearance();
            ActiveRowAppearance = new Appearance();
            AddRowAppearance = new Appearance();
            CardAreaAppearance = new Appearance();
            CellAppearance = new Appearance();
            FilterRowAppearance = new Appearance();
            FilterRowAppearanceActive = new Appearance();
            GroupByRowAppearance = new Appearance();
            HeaderAppearance = new Appearance();
            RowAppearance = new Appearance();
            RowSelectorAppearance = new Appearance();
            SelectedCellAppearance = new Appearance();
            SelectedRowAppearance = new Appearance();
            TemplateAddRowAppearance = new Appearance();
        }

        public AllowAddNew AllowAddNew { get { return allowAddNew; } set { allowAddNew = value; onChanged(); } }
        public DefaultableBoolean AllowDelete { get { return allowDelete; } set { allowDelete = value; onChanged(); } }
        public DefaultableBoolean AllowUpdate { get { return allowUpdate; } set { allowUpdate = value; onChanged(); } }
        public DefaultableBoolean RowSelectors { get { return rowSelectors; } set { rowSelectors = value; onChanged(); } }

        public DefaultableBoolean AllowGroupBy { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public int RowSelectorWidth { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeGroupByRow { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public int CellPadding { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public int RowSpacingBefore { get; set; }
        public int RowSpacingAfter { get; set; }
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public Appearance AddRowAppearance { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public Appearance FilterRowAppearance { get; set; }
        public Appearance FilterRowAppearanceActive { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public Appearance RowSelectorAppearance { get; set; }
        public Appearance SelectedCellAppearance { get; set; }
        public Appearance SelectedRowAppearance { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }

        private void onChanged()
        {
            if (changed != null) changed(this, EventArgs.Empty);
        }
    }

    public class BandsSerializer
    {
        private UltraGridLayout layout;
        internal BandsSerializer(UltraGridLayout layout) { this.layout = layout; }

        // designer bands: the first one becomes Bands[0] with its column settings
        public void Add(UltraGridBand band)
        {
            layout.Bands.addBand(band);
        }
    }

    public class BandsCollection
    {
        private UltraGridLayout layout;
        private List<UltraGridBand> list = new List<UltraGridBand>();

        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }

        public UltraGridBand this[int index]
        {
            get
            {
                if (index == 0 && list.Count == 0) addBand(new UltraGridBand("", -1));
                return list[index];
            }
        }

        public int Count { get { return list.Count; } }

        internal void addBand(UltraGridBand band)
        {
            band.layout = layout;
            band.Override.changed = layout.overrideChanged;
            if (list.Count == 1 && list[0].Columns.Count == 0) list[0] = band;
            else list.Add(band);
            layout.overrideChanged(this, EventArgs.Empty);
        }
    }

    public class UltraGridLayout
    {
        internal UltraGrid grid;
        private BandsCollection bands;
        private UltraGridOverride over = new UltraGridOverride();

        public UltraGridLayout()
        {
            bands = new BandsCollection(this);
            BandsSerializer = new BandsSerializer(this);
            over.changed = overrideChanged;
            Appearance = new Appearance();
            GroupByBox = new GroupByBox();
        }

        internal void overrideChanged(object sender, EventArgs e)
        {
            if (grid != null) grid.applySettings();
        }

        public BandsCollection Bands { get { return bands; } }
        public UltraGridOverride Override { get { return over; } }
        public BandsSerializer BandsSerializer { get; private set; }
        public Appearance Appearance { get; set; }
        public GroupByBox GroupByBox { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public int InterBandSpacing { get; set; }
        public Color RowConnectorColor { get; set; }
        public RowConnectorStyle RowConnectorStyle { get; set; }
        public Scrollbars Scrollbars { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
    }

    public class ColumnFilter
    {
        private ArrayList conditions = new ArrayList();
        /// <summary>
        /// This stub uses a plain ArrayList; the library gives a typed collection of filter
        /// conditions.
        /// </summary>
        public ArrayList FilterConditions { get { return conditions; } }
    }

    public class ColumnFiltersCollection
    {
        private UltraGridBand band;
        private Dictionary<UltraGridColumn, ColumnFilter> filters = new Dictionary<UltraGridColumn, ColumnFilter>();

        internal ColumnFiltersCollection(UltraGridBand band) { this.band = band; }

        public ColumnFilter this[int index]
        {
            get
            {
                UltraGridColumn col = band.Columns[index];
                ColumnFilter f;
                if (!filters.TryGetValue(col, out f)) { f = new ColumnFilter(); filters.Add(col, f); }
                return f;
            }
        }
    }

    public class UltraGridBand
    {
        internal UltraGridLayout layout;
        private ColumnsCollection columns;
        private UltraGridOverride over = new UltraGridOverride();

        /// <summary>
        /// This stub ignores both arguments, so the band keeps no key and no parent; the library
        /// stores them as the band's Key and its parent band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
            columns = new ColumnsCollection(this);
            ColumnFilters = new ColumnFiltersCollection(this);
        }

        public ColumnsCollection Columns { get { return columns; } }
        public UltraGridOverride Override { get { return over; } }
        public ColumnFiltersCollection ColumnFilters { get; private set; }
        public bool ColHeadersVisible { get; set; }

        internal UltraGrid grid { get { return layout == null ? null : layout.grid; } }

        // makes the columns follow a table: columns made by an earlier binding and missing now go,
        // columns added in code or in the designer stay (unbound if the table lacks them)
        internal void bindColumns(DataTable table)
        {
            foreach (UltraGridColumn col in columns.All)
            {
                UltraGridColumn c = col;
                c.dataColumn = table != null && table.Columns.Contains(c.Key) ? table.Columns[c.Key] : null;
                if (c.dataColumn == null && c.fromBinding) columns.remove(c);
            }
            if (table == null) return;
            foreach (DataColumn dc in table.Columns)
            {
                if (columns.Exists(dc.ColumnName)) continue;
                UltraGridColumn c = columns.Add(dc.ColumnName);
                c.fromBinding = true;
                c.dataColumn = dc;
            }
        }
    }

    public class ColumnsCollection : IEnumerable
    {
        private UltraGridBand band;
        private List<UltraGridColumn> list = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand band) { this.band = band; }

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn c = find(key);
                if (c == null) throw new ArgumentException("Key not found: " + key, "key");
                return c;
            }
        }

        public UltraGridColumn this[int index] { get { return list[index]; } }

        public int Count { get { return list.Count; } }

        public object[] All { get { return list.ToArray(); } }

        public bool Exists(string key) { return find(key) != null; }

        public UltraGridColumn Add(string key)
        {
            UltraGridColumn c = new UltraGridColumn(key);
            add(c);
            return c;
        }

        public void AddRange(object[] columns)
        {
            foreach (object o in columns) add((UltraGridColumn)o);
        }

        private void add(UltraGridColumn c)
        {
            c.band = band;
            list.Add(c);
            if (band.grid != null) band.grid.columnsChanged();
        }

        internal void remove(UltraGridColumn c)
        {
            list.Remove(c);
        }

        internal int indexOf(UltraGridColumn c) { return list.IndexOf(c); }

        private UltraGridColumn find(string key)
        {
            foreach (UltraGridColumn c in list)
                if (string.Compare(c.Key, key, true) == 0) return c;
            return null;
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class ColumnHeader
    {
        private UltraGridColumn column;
        private string caption;
        private int visiblePosition = -1;

        internal ColumnHeader(UltraGridColumn column)
        {
            this.column = column;
            Appearance = new Appearance();
            Appearance.changed = column.settingChanged;
        }

        public string Caption
        {
            get { return caption ?? column.Key; }
            set { caption = value; column.settingChanged(this, EventArgs.Empty); }
        }

        public int VisiblePosition
        {
            get { return visiblePosition; }
            set { visiblePosition = value; column.positionChanged(); }
        }

        public Appearance Appearance { get; private set; }
    }

    public class UltraGridColumn
    {
        internal UltraGridBand band;
        internal DataColumn dataColumn;
        internal bool fromBinding;
        internal DataGridViewColumn viewColumn;
        private string key;
        private bool hidden;
        internal int width;
        private Activation activation;
        private Control editorControl;
        private EmbeddableEditorBase ownEditor = new EmbeddableEditorBase();
        private string maskInput;
        private string formula;

        public UltraGridColumn(string key)
        {
            this.key = key;
            Header = new ColumnHeader(this);
            CellAppearance = new Appearance();
            CellAppearance.changed = settingChanged;
            AutoEdit = true;
        }

        public string Key { get { return key; } }
        public Type DataType { get { return dataColumn != null ? dataColumn.DataType : typeof(string); } }
        public ColumnHeader Header { get; private set; }
        public Appearance CellAppearance { get; private set; }
        public bool AutoEdit { get; set; }
        public int MinWidth { get; set; }
        public SortIndicator SortIndicator { get; set; }
        public ColumnStyle Style { get; set; }

        public bool Hidden { get { return hidden; } set { hidden = value; settingChanged(this, EventArgs.Empty); } }
        public int Width { get { return viewColumn != null ? viewColumn.Width : width; } set { width = value; settingChanged(this, EventArgs.Empty); } }
        public Activation CellActivation { get { return activation; } set { activation = value; settingChanged(this, EventArgs.Empty); } }
        public string MaskInput { get { return maskInput; } set { maskInput = value; settingChanged(this, EventArgs.Empty); } }

        // the formula is worked out for every row of the grid and written into the cell
        public string Formula
        {
            get { return formula; }
            set { formula = value; if (grid != null) grid.calcColumns(null); }
        }

        // a control lending its editor: a combo shows its display text for the cell value,
        // a check editor makes the column a check box column
        public Control EditorControl
        {
            get { return editorControl; }
            set { editorControl = value; if (grid != null) grid.columnsChanged(); }
        }

        public EmbeddableEditorBase Editor
        {
            get
            {
                IProvidesEmbeddableEditor p = editorControl as IProvidesEmbeddableEditor;
                return p != null ? p.Editor : ownEditor;
            }
        }

        internal UltraGrid grid { get { return band == null ? null : band.grid; } }

        internal void settingChanged(object sender, EventArgs e)
        {
            if (viewColumn != null && grid != null) grid.applyColumn(this);
        }

        internal void positionChanged()
        {
            if (viewColumn != null && Header.VisiblePosition >= 0 && viewColumn.DataGridView != null)
                viewColumn.DisplayIndex = Math.Min(Header.VisiblePosition, viewColumn.DataGridView.Columns.Count - 1);
        }

        internal string format()
        {
            // {double:9.3} -> three decimals
            if (maskInput != null && maskInput.StartsWith("{double:") && maskInput.Contains("."))
            {
                int decimals;
                string d = maskInput.Substring(maskInput.IndexOf('.') + 1).TrimEnd('}');
                if (int.TryParse(d, out decimals)) return "0." + new string('0', decimals);
            }
            if (dataColumn != null && dataColumn.DataType == typeof(DateTime)) return "d";
            return "";
        }

        internal bool isCheckBox
        {
            get { return editorControl is Infragistics.Win.UltraWinEditors.UltraCheckEditor || (dataColumn != null && dataColumn.DataType == typeof(bool)); }
        }

        internal string displayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            UltraCombo combo = editorControl as UltraCombo;
            if (combo != null) return combo.displayTextOf(value);
            if (value is IFormattable && format() != "") return ((IFormattable)value).ToString(format(), null);
            return value.ToString();
        }
    }
}
