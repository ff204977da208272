// Stand-in for Infragistics UltraWinEditors: text, date, currency and check editors built on the
// System.Windows.Forms TextBox / CheckBox, plus the editor buttons used by combos.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// Each editor is a bare TextBox or CheckBox, with no mask, spin button or drop-down calendar
    /// as the real editors have. Buttons added to ButtonsRight become plain Windows Forms buttons
    /// inside the combo.
    /// </summary>
    public class EditorButton
    {
        internal EventHandler changed;
        private string text = "";

        public EditorButton() { }

        public string Text
        {
            get { return text; }
            set { text = value; if (changed != null) changed(this, EventArgs.Empty); }
        }
    }

    public class EditorButtonsCollection
    {
        private List<EditorButton> list = new List<EditorButton>();
        private Action<EditorButton> added;

        internal EditorButtonsCollection(Action<EditorButton> added) { this.added = added; }

        public int Add(EditorButton button)
        {
            list.Add(button);
            added(button);
            return list.Count - 1;
        }
    }

    public class EditorButtonEventArgs : EventArgs
    {
    }

    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    // common base of the text-like editors: a TextBox lending its editor to grid columns
    public class UltraTextEditorBase : TextBox, ISupportInitialize, IProvidesEmbeddableEditor
    {
        private EmbeddableEditorBase editor = new EmbeddableEditorBase();

        public event EventHandler ValueChanged;

        public UltraTextEditorBase()
        {
            TextChanged += delegate (object s, EventArgs e)
            {
                editor.raiseValueChanged();
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            };
            KeyUp += delegate (object s, KeyEventArgs e) { editor.raiseKeyUp(e); };
        }

        public EmbeddableEditorBase Editor { get { return editor; } }

        /// <summary>
        /// Only stored; the border stays the TextBox's own.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraTextEditor : UltraTextEditorBase
    {
        public object Value
        {
            get { return Text; }
            set { Text = value == null || value == DBNull.Value ? "" : value.ToString(); }
        }
    }

    // Value is a DateTime, or null while the text is empty or not a date
    public class UltraDateTimeEditor : UltraTextEditorBase
    {
        public object Value
        {
            get
            {
                DateTime d;
                if (DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
                return null;
            }
            set
            {
                if (value == null || value == DBNull.Value) Text = "";
                else if (value is DateTime) Text = ((DateTime)value).ToString("d");
                else
                {
                    DateTime d;
                    Text = DateTime.TryParse(value.ToString(), out d) ? d.ToString("d") : value.ToString();
                }
            }
        }
    }

    public class UltraCurrencyEditor : UltraTextEditorBase
    {
        public UltraCurrencyEditor()
        {
            TextAlign = HorizontalAlignment.Right;
            Text = 0m.ToString("N2");
        }

        public decimal Value
        {
            get
            {
                decimal d;
                decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out d);
                return d;
            }
            set { Text = value.ToString("N2"); }
        }
    }

    public class UltraCheckEditor : CheckBox, IProvidesEmbeddableEditor
    {
        private EmbeddableEditorBase editor = new EmbeddableEditorBase();

        public UltraCheckEditor()
        {
            CheckedChanged += delegate (object s, EventArgs e) { editor.raiseValueChanged(); };
        }

        public EmbeddableEditorBase Editor { get { return editor; } }
    }
}
