/*
 * Builds in code a modal list of the warnings raised by a save. It offers three answers, returned
 * through the buttons' DialogResult values.
 */
using System.Data;
using System.Windows.Forms;
using Common;

namespace WinUI
{
    /// <summary>
    /// Lists the warnings of a save. OK = save again overriding them, Ignore = post anyway for approval, Cancel.
    /// </summary>
    public class ErrorList : Form
    {
        public ErrorList(ErrorData errorData, DataSet screenDS)
        {
            Text = "Warnings";
            ClientSize = new System.Drawing.Size(420, 240);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ListBox lstErrors = new ListBox();
            lstErrors.Dock = DockStyle.Fill;
            // Each row of the first table gives one line, taken from its ErrorMsg column.
            foreach (DataRow dr in errorData.Tables[0].Rows)
                lstErrors.Items.Add(dr["ErrorMsg"].ToString());
            FlowLayoutPanel panelButtons = new FlowLayoutPanel();
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 34;
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            // The panel flows right to left, so Cancel, added first, is rightmost, with Post for
            // Approval to its left and Save Anyway leftmost. Clicking any of them closes the modal
            // dialog with that button's result.
            panelButtons.Controls.Add(button("Cancel", DialogResult.Cancel));
            panelButtons.Controls.Add(button("Post for Approval", DialogResult.Ignore));
            panelButtons.Controls.Add(button("Save Anyway", DialogResult.OK));
            Controls.Add(lstErrors);
            Controls.Add(panelButtons);
        }

        private static Button button(string text, DialogResult result)
        {
            Button cmd = new Button();
            cmd.Text = text;
            cmd.AutoSize = true;
            cmd.DialogResult = result;
            return cmd;
        }
    }
}
