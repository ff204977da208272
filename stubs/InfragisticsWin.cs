// Stand-in for Infragistics.Win (shared types of the Infragistics NetAdvantage WinForms controls):
// appearances, the common enums and the embeddable editor that grids and editors share.
// Only the members this project uses; appearance settings are plain properties.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum HAlign { Default, Left, Center, Right }

    public enum GradientStyle { Vertical, Horizontal, ForwardDiagonal, BackwardDiagonal, Elliptical, Rectangular }

    public enum GradientAlignment { Element }

    public enum UIElementBorderStyle { Solid, Dotted, RaisedSoft }

    public enum TextTrimming { EllipsisCharacter }

    public enum HeaderStyle { WindowsXPCommand }

    public class Appearance
    {
        internal EventHandler changed;
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private HAlign textHAlign = HAlign.Default;

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; onChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; onChanged(); }
        }

        public HAlign TextHAlign
        {
            get { return textHAlign; }
            set { textHAlign = value; onChanged(); }
        }

        /// <summary>
        /// These properties raise no change notice in this stub, unlike Infragistics, where setting
        /// any Appearance property is notified.
        /// </summary>
        public Color BackColor2 { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor3DBase { get; set; }
        public Color ForeColorDisabled { get; set; }
        public TextTrimming TextTrimming { get; set; }

        private void onChanged()
        {
            if (changed != null) changed(this, EventArgs.Empty);
        }

        internal static DataGridViewContentAlignment toAlignment(HAlign align)
        {
            if (align == HAlign.Right) return DataGridViewContentAlignment.MiddleRight;
            if (align == HAlign.Center) return DataGridViewContentAlignment.MiddleCenter;
            return DataGridViewContentAlignment.MiddleLeft;
        }
    }

    // The editor a control lends to a grid column (UltraGridColumn.EditorControl); the grid raises
    // these events while a cell of that column is edited, the owning control raises them itself.
    public class EmbeddableEditorBase
    {
        public event CancelEventHandler BeforeDropDown;
        public event KeyEventHandler KeyUp;
        public event EventHandler ValueChanged;

        // true when the drop-down was cancelled by a handler
        internal bool raiseBeforeDropDown()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforeDropDown != null) BeforeDropDown(this, e);
            return e.Cancel;
        }

        internal void raiseKeyUp(KeyEventArgs e)
        {
            if (KeyUp != null) KeyUp(this, e);
        }

        internal void raiseValueChanged()
        {
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }
    }

    public interface IProvidesEmbeddableEditor
    {
        EmbeddableEditorBase Editor { get; }
    }
}
