// Stand-in for Infragistics UltraWinGrid: the UltraGrid control, its rows and cells. It shows band 0 of
// its data source (a DataSet + DataMember table name, or a DataTable) in a System.Windows.Forms.DataGridView
// and raises the Infragistics grid events around the DataGridView's own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinCalcManager;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Shows only band 0, flat, in a DataGridView, so child bands never appear as they would in the
    /// real grid. Each Infragistics event is raised from the matching DataGridView or DataTable
    /// event. Row and cell wrappers are made on demand and cached on the DataGridView row's Tag and
    /// in a per-row dictionary.
    /// </summary>
    public class UltraGrid : UserControl, ISupportInitialize
    {
        internal DataGridView view;
        internal DataTable boundTable;
        private BindingSource source;
        private object dataSource;
        private string dataMember = "";
        private UltraGridLayout layout = new UltraGridLayout();
        private UltraCalcManager calcManager;
        private RowsCollection rows;
        private bool binding, calculating, allowAddNew;
        private Control hookedEditingControl;
        private Button addRowLine = new Button();

        public event BeforeRowInsertEventHandler BeforeRowInsert;
        public event RowEventHandler AfterRowInsert;
        public event EventHandler AfterCellActivate;
        public event CancelEventHandler BeforeEnterEditMode;
        public event EventHandler AfterEnterEditMode;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public event EventHandler AfterExitEditMode;
        public event CellEventHandler CellChange;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event DoubleClickRowEventHandler DoubleClickRow;

        public UltraGrid()
        {
            layout.grid = this;
            rows = new RowsCollection(this);
            view = new DataGridView();
            view.Dock = DockStyle.Fill;
            view.AutoGenerateColumns = false;
            view.AllowUserToAddRows = false;
            view.AllowUserToResizeRows = false;
            view.RowHeadersWidth = 24;
            view.BackgroundColor = SystemColors.Window;
            view.SelectionMode = DataGridViewSelectionMode.CellSelect;
            view.MultiSelect = false;
            view.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            view.CellFormatting += view_CellFormatting;
            view.CellBeginEdit += view_CellBeginEdit;
            view.EditingControlShowing += view_EditingControlShowing;
            view.CellValidating += view_CellValidating;
            view.CellEndEdit += view_CellEndEdit;
            view.CurrentCellChanged += view_CurrentCellChanged;
            view.CurrentCellDirtyStateChanged += view_CurrentCellDirtyStateChanged;
            view.CellDoubleClick += view_CellDoubleClick;
            view.UserDeletingRow += view_UserDeletingRow;
            view.DataError += view_DataError;
            view.KeyDown += view_KeyDown;
            view.KeyUp += delegate (object s, KeyEventArgs e) { OnKeyUp(e); };
            view.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); };
            view.Leave += delegate (object s, EventArgs e) { UpdateData(); };
            addRowLine.Text = "Add new row";
            addRowLine.Dock = DockStyle.Bottom;
            addRowLine.Height = 20;
            addRowLine.FlatStyle = FlatStyle.Flat;
            addRowLine.TextAlign = ContentAlignment.MiddleLeft;
            addRowLine.TabStop = false;
            addRowLine.Visible = false;
            addRowLine.Click += delegate (object s, EventArgs e) { addNewRow(); };
            Controls.Add(view);
            Controls.Add(addRowLine);
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; bind(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; bind(); }
        }

        public UltraGridLayout DisplayLayout { get { return layout; } }

        public RowsCollection Rows { get { return rows; } }

        // grids take part in the calc manager's formulas ([//gridName/Table/Column]) through this
        public UltraCalcManager CalcManager
        {
            get { return calcManager; }
            set
            {
                if (calcManager != null) calcManager.removeGrid(this);
                calcManager = value;
                if (calcManager != null) calcManager.addGrid(this);
            }
        }

        public UltraGridRow ActiveRow
        {
            get { return view.CurrentRow == null || view.CurrentRow.IsNewRow ? null : rowOf(view.CurrentRow); }
            set { if (value != null) value.Activate(); }
        }

        public UltraGridCell ActiveCell
        {
            get
            {
                DataGridViewCell c = view.CurrentCell;
                if (c == null || view.Rows[c.RowIndex].IsNewRow) return null;
                UltraGridColumn col = view.Columns[c.ColumnIndex].Tag as UltraGridColumn;
                return col == null ? null : rowOf(view.Rows[c.RowIndex]).Cells[col.Key];
            }
            set { if (value != null) value.Activate(); }
        }

        /// <summary>
        /// Any action other than EnterEditMode only ends the edit here. The real grid carries out
        /// each action it is given, such as moving to the next cell or row.
        /// </summary>
        public void PerformAction(UltraGridAction action)
        {
            if (action == UltraGridAction.EnterEditMode) view.BeginEdit(true);
            else view.EndEdit();
        }

        // commits the cell being edited and the current row to the data source
        public void UpdateData()
        {
            if (view.IsCurrentCellInEditMode) view.EndEdit();
            if (source != null && boundTable != null) source.EndEdit();
        }

        public void BeginInit() { }
        public void EndInit() { applySettings(); }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            view.Focus();
        }

        internal UltraGridRow rowOf(DataGridViewRow viewRow)
        {
            UltraGridRow r = viewRow.Tag as UltraGridRow;
            if (r == null)
            {
                r = new UltraGridRow(this, viewRow);
                viewRow.Tag = r;
            }
            return r;
        }

        private void bind()
        {
            DataTable table = null;
            DataSet ds = dataSource as DataSet;
            if (ds != null)
            {
                if (dataMember != "" && ds.Tables.Contains(dataMember)) table = ds.Tables[dataMember];
                else if (dataMember == "" && ds.Tables.Count > 0) table = ds.Tables[0];
            }
            else table = dataSource as DataTable;

            binding = true;
            if (boundTable != null)
            {
                boundTable.ColumnChanged -= table_ColumnChanged;
                boundTable.RowChanged -= table_RowChanged;
                boundTable.RowDeleted -= table_RowChanged;
                boundTable.TableCleared -= table_Cleared;
            }
            // the row being edited is committed before the grid lets go of its data, as the grid does on losing focus
            if (source != null) source.EndEdit();
            view.DataSource = null;
            boundTable = table;
            layout.Bands[0].bindColumns(table);
            buildColumns();
            if (table != null)
            {
                source = new BindingSource();
                source.DataSource = table;
                view.DataSource = source;
                table.ColumnChanged += table_ColumnChanged;
                table.RowChanged += table_RowChanged;
                table.RowDeleted += table_RowChanged;
                table.TableCleared += table_Cleared;
            }
            else source = null;
            applySettings();
            binding = false;
            calcColumns(null);
            if (calcManager != null) calcManager.recalc();
        }

        internal void columnsChanged()
        {
            if (binding || view == null) return;
            binding = true;
            buildColumns();
            applySettings();
            binding = false;
        }

        // one DataGridView column per band column, in band order, then display positions
        private void buildColumns()
        {
            UltraGridBand band = layout.Bands[0];
            List<UltraGridColumn> positioned = new List<UltraGridColumn>();
            foreach (UltraGridColumn col in band.Columns)
            {
                bool check = col.isCheckBox;
                if (col.viewColumn != null && col.viewColumn.DataGridView == view && (col.viewColumn is DataGridViewCheckBoxColumn) == check)
                {
                    col.viewColumn.DataPropertyName = col.dataColumn == null ? "" : col.dataColumn.ColumnName;
                    continue;
                }
                DataGridViewColumn vc;
                if (check)
                {
                    DataGridViewCheckBoxColumn cc = new DataGridViewCheckBoxColumn();
                    Type t = col.dataColumn == null ? typeof(bool) : col.dataColumn.DataType;
                    if (t != typeof(bool))
                    {
                        cc.TrueValue = Convert.ChangeType(1, t);
                        cc.FalseValue = Convert.ChangeType(0, t);
                    }
                    vc = cc;
                }
                else vc = new DataGridViewTextBoxColumn();
                vc.Name = col.Key;
                vc.Tag = col;
                if (col.width > 0) vc.Width = col.width;
                if (col.dataColumn != null) vc.DataPropertyName = col.dataColumn.ColumnName;
                int index = band.Columns.indexOf(col);
                if (col.viewColumn != null && col.viewColumn.DataGridView == view)
                {
                    index = col.viewColumn.Index;
                    view.Columns.RemoveAt(index);
                }
                col.viewColumn = vc;
                view.Columns.Insert(Math.Min(index, view.Columns.Count), vc);
            }
            for (int i = view.Columns.Count - 1; i >= 0; i--)
            {
                UltraGridColumn col = view.Columns[i].Tag as UltraGridColumn;
                if (col == null || col.band != band || band.Columns.indexOf(col) < 0) view.Columns.RemoveAt(i);
            }
            foreach (UltraGridColumn col in band.Columns)
                if (col.Header.VisiblePosition >= 0) positioned.Add(col);
            positioned.Sort(delegate (UltraGridColumn a, UltraGridColumn b) { return a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition); });
            foreach (UltraGridColumn col in positioned) col.positionChanged();
        }

        internal void applySettings()
        {
            if (view == null) return;
            UltraGridOverride lo = layout.Override;
            UltraGridOverride bo = layout.Bands.Count > 0 ? layout.Bands[0].Override : lo;
            AllowAddNew add = bo.AllowAddNew != AllowAddNew.Default ? bo.AllowAddNew : lo.AllowAddNew;
            // FixedAddRowOnTop is treated as Yes, so the add-row line stays docked below the rows,
            // while the real grid keeps a fixed add row above them.
            allowAddNew = boundTable != null && (add == AllowAddNew.Yes || add == AllowAddNew.FixedAddRowOnTop);
            addRowLine.Visible = allowAddNew;
            view.AllowUserToDeleteRows = resolve(bo.AllowDelete, lo.AllowDelete) != DefaultableBoolean.False;
            view.RowHeadersVisible = resolve(bo.RowSelectors, lo.RowSelectors) != DefaultableBoolean.False;
            foreach (UltraGridColumn col in layout.Bands[0].Columns)
                if (col.viewColumn != null) applyColumn(col);
        }

        private static DefaultableBoolean resolve(DefaultableBoolean band, DefaultableBoolean layoutValue)
        {
            return band != DefaultableBoolean.Default ? band : layoutValue;
        }

        internal bool allowUpdate
        {
            get
            {
                UltraGridOverride lo = layout.Override;
                UltraGridOverride bo = layout.Bands[0].Override;
                return resolve(bo.AllowUpdate, lo.AllowUpdate) != DefaultableBoolean.False;
            }
        }

        internal void applyColumn(UltraGridColumn col)
        {
            DataGridViewColumn vc = col.viewColumn;
            vc.HeaderText = col.Header.Caption;
            vc.Visible = !col.Hidden;
            if (col.width > 0) vc.Width = col.width;
            vc.ReadOnly = !allowUpdate || col.CellActivation != Activation.AllowEdit
                || (col.dataColumn != null && (col.dataColumn.ReadOnly || col.dataColumn.Expression != ""));
            vc.DefaultCellStyle.Format = col.format();
            if (col.CellAppearance.TextHAlign != HAlign.Default)
                vc.DefaultCellStyle.Alignment = Appearance.toAlignment(col.CellAppearance.TextHAlign);
            if (col.Header.Appearance.TextHAlign != HAlign.Default)
                vc.HeaderCell.Style.Alignment = Appearance.toAlignment(col.Header.Appearance.TextHAlign);
        }

        // column formulas ([TQty]*[MkRate]) for one row, or all rows when row is null
        internal void calcColumns(DataRow row)
        {
            if (boundTable == null || calculating) return;
            List<UltraGridColumn> formulaColumns = new List<UltraGridColumn>();
            foreach (UltraGridColumn col in layout.Bands[0].Columns)
                if (!string.IsNullOrEmpty(col.Formula) && col.dataColumn != null) formulaColumns.Add(col);
            if (formulaColumns.Count == 0) return;
            calculating = true;
            try
            {
                foreach (DataRow r in row == null ? (IEnumerable)boundTable.Rows : new DataRow[] { row })
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    foreach (UltraGridColumn col in formulaColumns)
                    {
                        DataRow current = r;
                        decimal value = FormulaEvaluator.evaluate(col.Formula, delegate (string name)
                        {
                            List<decimal> one = new List<decimal>();
                            one.Add(FormulaEvaluator.toDecimal(current[name]));
                            return one;
                        });
                        object old = current[col.dataColumn];
                        if (old == DBNull.Value || FormulaEvaluator.toDecimal(old) != value)
                            current[col.dataColumn] = Convert.ChangeType(value, col.dataColumn.DataType);
                    }
                }
            }
            finally { calculating = false; }
        }

        private void table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            calcColumns(e.Row);
            if (calcManager != null && !calculating) calcManager.recalc();
        }

        private void table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add) calcColumns(e.Row);
            if (calcManager != null && !calculating) calcManager.recalc();
        }

        private void table_Cleared(object sender, DataTableClearEventArgs e)
        {
            if (calcManager != null) calcManager.recalc();
        }

        // the new-row line (the button under the rows, Down on the last row, Insert): BeforeRowInsert,
        // then a new DataRow with the column defaults is added to the table, then AfterRowInsert
        private void addNewRow()
        {
            if (!allowAddNew || boundTable == null) return;
            UpdateData();
            BeforeRowInsertEventArgs args = new BeforeRowInsertEventArgs();
            if (BeforeRowInsert != null) BeforeRowInsert(this, args);
            if (args.Cancel) return;
            DataRow item = boundTable.NewRow();
            boundTable.Rows.Add(item);
            foreach (DataGridViewRow r in view.Rows)
            {
                DataRowView drv = r.DataBoundItem as DataRowView;
                if (drv == null || drv.Row != item) continue;
                UltraGridRow row = rowOf(r);
                row.Activate();
                view.Focus();
                if (AfterRowInsert != null) AfterRowInsert(this, new RowEventArgs(row));
                return;
            }
        }

        /// <summary>
        /// Raised once for each row the user deletes, with no confirmation prompt. The real grid
        /// asks the user to confirm the deletion unless a handler turns the prompt off.
        /// </summary>
        private void view_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            BeforeRowsDeletedEventArgs args = new BeforeRowsDeletedEventArgs();
            if (BeforeRowsDeleted != null) BeforeRowsDeleted(this, args);
            e.Cancel = args.Cancel;
        }

        private void view_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            UltraGridColumn col = view.Columns[e.ColumnIndex].Tag as UltraGridColumn;
            if (col != null && col.EditorControl is UltraCombo && e.Value != null && e.Value != DBNull.Value)
            {
                e.Value = col.displayText(e.Value);
                e.FormattingApplied = true;
            }
        }

        private void view_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (binding) return;
            CancelEventArgs args = new CancelEventArgs();
            if (ActiveCell != null) ActiveCell.valueSetInEdit = false;
            if (BeforeEnterEditMode != null && ActiveCell != null) BeforeEnterEditMode(this, args);
            e.Cancel = args.Cancel;
        }

        private void view_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control != hookedEditingControl)
            {
                hookedEditingControl = e.Control;
                e.Control.TextChanged += editingControl_TextChanged;
                e.Control.KeyDown += editingControl_KeyDown;
                e.Control.KeyUp += editingControl_KeyUp;
            }
            if (AfterEnterEditMode != null) AfterEnterEditMode(this, EventArgs.Empty);
        }

        private UltraGridColumn currentColumn
        {
            get { return view.CurrentCell == null ? null : view.Columns[view.CurrentCell.ColumnIndex].Tag as UltraGridColumn; }
        }

        private void editingControl_TextChanged(object sender, EventArgs e)
        {
            if (!view.IsCurrentCellInEditMode || currentColumn == null) return;
            currentColumn.Editor.raiseValueChanged();
            if (CellChange != null && ActiveCell != null) CellChange(this, new CellEventArgs(ActiveCell));
        }

        private void editingControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (isDropDownKey(e)) dropDown(e);
            else OnKeyDown(e);
        }

        private void editingControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (currentColumn != null) currentColumn.Editor.raiseKeyUp(e);
            OnKeyUp(e);
        }

        private void view_KeyDown(object sender, KeyEventArgs e)
        {
            if (isDropDownKey(e) && currentColumn != null && !view.CurrentCell.ReadOnly) dropDown(e);
            else if (allowAddNew && (e.KeyCode == Keys.Insert || e.KeyCode == Keys.Down && !e.Alt
                && (view.CurrentRow == null || view.CurrentRow.Index == view.Rows.Count - 1)))
            {
                addNewRow();
                e.Handled = true;
            }
            else OnKeyDown(e);
        }

        private static bool isDropDownKey(KeyEventArgs e)
        {
            return e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down);
        }

        // F4 / Alt+Down in a cell whose editor has a drop-down: the editor's BeforeDropDown
        private void dropDown(KeyEventArgs e)
        {
            UltraGridColumn col = currentColumn;
            if (col == null || ActiveCell == null) return;
            // No list opens here; only the event is raised. In the real grid these keys drop the
            // cell editor's list down.
            col.Editor.raiseBeforeDropDown();
            e.Handled = true;
        }

        private void view_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (binding || !view.IsCurrentCellInEditMode) return;
            BeforeExitEditModeEventArgs args = new BeforeExitEditModeEventArgs();
            if (BeforeExitEditMode != null && ActiveCell != null) BeforeExitEditMode(this, args);
            e.Cancel = args.Cancel;
        }

        private void view_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // a value the program set on the cell while it was being edited stands over the typed text
            UltraGridCell edited = ActiveCell;
            if (edited != null && edited.valueSetInEdit)
            {
                edited.valueSetInEdit = false;
                edited.Value = edited.valueInEdit;
            }
            if (!binding && AfterExitEditMode != null && ActiveCell != null) AfterExitEditMode(this, EventArgs.Empty);
        }

        private void view_CurrentCellChanged(object sender, EventArgs e)
        {
            if (!binding && AfterCellActivate != null && ActiveCell != null) AfterCellActivate(this, EventArgs.Empty);
        }

        private void view_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (view.IsCurrentCellDirty && view.CurrentCell is DataGridViewCheckBoxCell)
            {
                view.CommitEdit(DataGridViewDataErrorContexts.Commit);
                if (CellChange != null && ActiveCell != null) CellChange(this, new CellEventArgs(ActiveCell));
            }
        }

        private void view_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || view.Rows[e.RowIndex].IsNewRow) return;
            if (DoubleClickRow != null) DoubleClickRow(this, new DoubleClickRowEventArgs());
        }

        private void view_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Every conversion or commit error is dropped without notice here. The real grid
            // reports data errors to the user by default.
            e.ThrowException = false;
        }
    }

    public class RowsCollection
    {
        private UltraGrid grid;

        internal RowsCollection(UltraGrid grid) { this.grid = grid; }

        public int Count
        {
            get { return grid.view.Rows.Count; }
        }

        public UltraGridRow this[int index] { get { return grid.rowOf(grid.view.Rows[index]); } }

        // there is no filter row in this grid
        public UltraGridRow FilterRow { get { return null; } }

        public UltraGridRow GetRowAtVisibleIndex(int index)
        {
            int i = 0;
            foreach (DataGridViewRow r in grid.view.Rows)
            {
                if (r.IsNewRow || !r.Visible) continue;
                if (i++ == index) return grid.rowOf(r);
            }
            return null;
        }
    }

    public class CellsCollection
    {
        private UltraGridRow row;
        private Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row) { this.row = row; }

        public UltraGridCell this[string key] { get { return cellOf(row.grid.DisplayLayout.Bands[0].Columns[key]); } }

        public UltraGridCell this[int index] { get { return cellOf(row.grid.DisplayLayout.Bands[0].Columns[index]); } }

        private UltraGridCell cellOf(UltraGridColumn col)
        {
            UltraGridCell c;
            if (!cells.TryGetValue(col, out c))
            {
                c = new UltraGridCell(row, col);
                cells.Add(col, c);
            }
            return c;
        }
    }

    public class UltraGridRow
    {
        internal UltraGrid grid;
        internal DataGridViewRow viewRow;
        private CellsCollection cells;

        internal UltraGridRow(UltraGrid grid, DataGridViewRow viewRow)
        {
            this.grid = grid;
            this.viewRow = viewRow;
            cells = new CellsCollection(this);
        }

        public CellsCollection Cells { get { return cells; } }

        internal DataRowView rowView { get { return viewRow.DataBoundItem as DataRowView; } }

        public void Activate()
        {
            foreach (DataGridViewCell c in viewRow.Cells)
                if (c.Visible) { grid.view.CurrentCell = c; return; }
        }

        // commits the row's pending changes to the data source
        public bool Update()
        {
            DataRowView drv = rowView;
            if (drv != null && (drv.IsEdit || drv.IsNew)) drv.EndEdit();
            // Always true here, even when EndEdit was not needed. The real Update reports whether
            // the commit succeeded.
            return true;
        }
    }

    public class UltraGridCell
    {
        private UltraGridRow row;
        private UltraGridColumn column;
        private Appearance appearance = new Appearance();

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            this.row = row;
            this.column = column;
            appearance.changed = appearanceChanged;
        }

        public UltraGridRow Row { get { return row; } }
        public UltraGridColumn Column { get { return column; } }
        public object Tag { get; set; }
        public Appearance Appearance { get { return appearance; } }
        internal bool valueSetInEdit;
        internal object valueInEdit;

        private DataGridViewCell viewCell
        {
            get { return column.viewColumn == null || column.viewColumn.DataGridView == null ? null : row.viewRow.Cells[column.viewColumn.Index]; }
        }

        private bool isEditing
        {
            get { DataGridViewCell c = viewCell; return c != null && c == row.grid.view.CurrentCell && row.grid.view.IsCurrentCellInEditMode; }
        }

        public object Value
        {
            get
            {
                DataRowView drv = row.rowView;
                if (column.dataColumn != null && drv != null) return drv[column.dataColumn.ColumnName];
                DataGridViewCell c = viewCell;
                return c == null ? null : c.Value;
            }
            set
            {
                DataRowView drv = row.rowView;
                if (column.dataColumn != null && drv != null)
                    drv[column.dataColumn.ColumnName] = value == null || (value is string && (string)value == "" && column.dataColumn.DataType != typeof(string)) ? DBNull.Value : value;
                else if (viewCell != null) viewCell.Value = value;
                if (isEditing && row.grid.view.EditingControl != null)
                {
                    row.grid.view.EditingControl.Text = column.displayText(Value);
                    valueSetInEdit = true;
                    valueInEdit = value;
                }
                row.grid.view.InvalidateRow(row.viewRow.Index);
            }
        }

        // the text shown (a combo editor's display text), or the text being typed while in edit mode
        public string Text
        {
            get
            {
                if (isEditing && row.grid.view.EditingControl != null) return row.grid.view.EditingControl.Text;
                return column.displayText(Value);
            }
        }

        public void Activate()
        {
            if (viewCell != null) row.grid.view.CurrentCell = viewCell;
        }

        private void appearanceChanged(object sender, EventArgs e)
        {
            DataGridViewCell c = viewCell;
            if (c == null) return;
            // Only the back and fore colours reach the cell here. The real cell applies its other
            // appearance settings as well, such as font and alignment.
            if (appearance.BackColor != Color.Empty) c.Style.BackColor = appearance.BackColor;
            if (appearance.ForeColor != Color.Empty) c.Style.ForeColor = appearance.ForeColor;
        }
    }
}
