// Stand-in for Infragistics UltraWinGrid's UltraCombo: a drop-down list over a DataSet / DataTable
// (DisplayMember shown, ValueMember as Value), built on a System.Windows.Forms.ComboBox; editor buttons
// on the right. Lent to grid columns as EditorControl, where it gives the display text of a cell value.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Keeps the list as plain strings in a Windows Forms ComboBox, one per non-deleted row of the
    /// bound table, so the item index and the row index match. Unlike the real control, no
    /// multi-column grid drops down. CharacterCasing and BorderStyle are only stored, and typed
    /// text keeps its case and the border is the ComboBox's own.
    /// </summary>
    public class UltraCombo : UserControl, ISupportInitialize, IProvidesEmbeddableEditor
    {
        private ComboBox box = new ComboBox();
        private object dataSource;
        private DataTable table;
        private string valueMember = "", displayMember = "";
        private object currentValue;
        private bool filling, readOnly;
        private UltraGridLayout layout = new UltraGridLayout();
        private EmbeddableEditorBase editor = new EmbeddableEditorBase();
        private EditorButtonsCollection buttonsRight;

        public event EventHandler ValueChanged;
        public event EditorButtonEventHandler EditorButtonClick;

        public UltraCombo()
        {
            buttonsRight = new EditorButtonsCollection(addButton);
            box.Dock = DockStyle.Fill;
            box.DropDownStyle = ComboBoxStyle.DropDown;
            box.SelectedIndexChanged += box_SelectedIndexChanged;
            box.TextChanged += box_TextChanged;
            // typing raises TextUpdate too: Mono raises no TextChanged when the text typed is that of the item selected before a reset
            box.TextUpdate += box_TextChanged;
            box.DropDown += box_DropDown;
            box.KeyUp += delegate (object s, KeyEventArgs e) { editor.raiseKeyUp(e); OnKeyUp(e); };
            box.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            box.Leave += box_Leave;
            Controls.Add(box);
            Size = new Size(120, 21);
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                DataSet ds = value as DataSet;
                table = ds != null ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : value as DataTable;
                layout.Bands[0].bindColumns(table);
                fill();
            }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? ""; fill(); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? ""; fill(); }
        }

        public UltraGridLayout DisplayLayout { get { return layout; } }

        public EmbeddableEditorBase Editor { get { return editor; } }

        public EditorButtonsCollection ButtonsRight { get { return buttonsRight; } }

        // only list values may be chosen; typed text that matches no row reverts on leaving
        public bool LimitToList { get; set; }

        public CharacterCasing CharacterCasing { get; set; }

        public new UIElementBorderStyle BorderStyle { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; box.Enabled = !value; }
        }

        // the ValueMember value of the chosen row; null when empty
        public object Value
        {
            get { return currentValue; }
            set
            {
                setValue(value == DBNull.Value ? null : value);
                showValue();
            }
        }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }

        internal string displayTextOf(object value)
        {
            DataRow row = rowOf(value);
            if (row == null || displayMember == "" || !table.Columns.Contains(displayMember)) return value.ToString();
            return row[displayMember].ToString();
        }

        private string valueColumn { get { return valueMember != "" ? valueMember : displayMember; } }

        private DataRow rowOf(object value)
        {
            if (table == null || value == null || valueColumn == "" || !table.Columns.Contains(valueColumn)) return null;
            string text = value.ToString();
            foreach (DataRow row in visibleRows())
                if (string.Compare(row[valueColumn].ToString(), text, true) == 0) return row;
            return null;
        }

        private List<DataRow> visibleRows()
        {
            List<DataRow> rows = new List<DataRow>();
            if (table == null) return rows;
            foreach (DataRow row in table.Rows)
                if (row.RowState != DataRowState.Deleted) rows.Add(row);
            return rows;
        }

        private void fill()
        {
            filling = true;
            box.Items.Clear();
            string display = displayMember != "" ? displayMember : valueMember;
            if (table != null && display != "" && table.Columns.Contains(display))
                foreach (DataRow row in visibleRows()) box.Items.Add(row[display].ToString());
            filling = false;
            showValue();
        }

        private void showValue()
        {
            filling = true;
            DataRow row = rowOf(currentValue);
            int index = row == null ? -1 : visibleRows().IndexOf(row);
            if (index >= 0 && index < box.Items.Count) box.SelectedIndex = index;
            else
            {
                box.SelectedIndex = -1;
                box.Text = currentValue == null ? "" : currentValue.ToString();
            }
            filling = false;
        }

        private void setValue(object value)
        {
            object old = currentValue;
            currentValue = value;
            bool same = old == null ? value == null : value != null && old.ToString() == value.ToString();
            if (!same)
            {
                editor.raiseValueChanged();
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        private void box_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (filling || box.SelectedIndex < 0) return;
            DataRow row = visibleRows()[box.SelectedIndex];
            setValue(valueColumn == "" ? null : row[valueColumn]);
        }

        private void box_TextChanged(object sender, EventArgs e)
        {
            if (filling || box.SelectedIndex >= 0 && box.Text == (string)box.Items[box.SelectedIndex]) return;
            if (box.Text == "") { setValue(null); return; }
            int index = box.FindStringExact(box.Text);
            if (index >= 0)
            {
                DataRow row = visibleRows()[index];
                setValue(valueColumn == "" ? null : row[valueColumn]);
            }
            else if (!LimitToList) setValue(box.Text);
        }

        private void box_Leave(object sender, EventArgs e)
        {
            if (LimitToList && box.Text != "" && box.FindStringExact(box.Text) < 0) showValue();
        }

        private void box_DropDown(object sender, EventArgs e)
        {
            // A cancelled BeforeDropDown closes the list only after it has opened, on a later pass
            // of the message loop. The real control does not open the list at all when the event
            // is cancelled.
            if (editor.raiseBeforeDropDown()) BeginInvoke((MethodInvoker)delegate { box.DroppedDown = false; });
        }

        private void addButton(EditorButton button)
        {
            Button b = new Button();
            b.Text = button.Text;
            b.Dock = DockStyle.Right;
            b.Width = 24;
            b.Click += delegate (object s, EventArgs e)
            {
                if (EditorButtonClick != null) EditorButtonClick(this, new EditorButtonEventArgs());
            };
            button.changed = delegate (object s, EventArgs e) { b.Text = button.Text; };
            Controls.Add(b);
            box.BringToFront();
        }
    }
}
