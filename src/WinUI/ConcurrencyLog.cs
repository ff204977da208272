/*
 * Builds in code the prompt shown when another user changed a record first, and returns Yes to
 * overwrite or No to keep their changes. The static answer lets the prompt be skipped with a fixed
 * result.
 */
using System.Windows.Forms;

namespace WinUI
{
    /// <summary>Tells that another user changed the record meanwhile; Yes = overwrite their changes.</summary>
    public class ConcurrencyLog : Form
    {
        /// <summary>when set, ShowDialog returns it without showing the dialog (tests set it)</summary>
        public static DialogResult? answer;

        public ConcurrencyLog()
        {
            Text = "Record changed";
            ClientSize = new System.Drawing.Size(380, 110);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Label lblMessage = new Label();
            lblMessage.Text = "This record was changed by another user after you opened it.\r\nOverwrite those changes with yours?";
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.Padding = new Padding(8);
            FlowLayoutPanel panelButtons = new FlowLayoutPanel();
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 34;
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            // The panel flows right to left, so No, added first, sits rightmost and Yes sits left
            // of it. Each button closes the modal dialog with its own DialogResult.
            foreach (DialogResult result in new DialogResult[] { DialogResult.No, DialogResult.Yes })
            {
                Button cmd = new Button();
                cmd.Text = result == DialogResult.Yes ? "&Overwrite" : "&Keep theirs";
                cmd.DialogResult = result;
                panelButtons.Controls.Add(cmd);
            }
            Controls.Add(lblMessage);
            Controls.Add(panelButtons);
        }

        /// <summary>
        /// This hides Form.ShowDialog with new rather than overriding it. Only a call made through
        /// a ConcurrencyLog reference checks answer; a call through a Form reference always shows
        /// the window.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            // With answer null the real dialog is shown and the button clicked decides the result.
            return answer ?? base.ShowDialog();
        }
    }
}
