// Stand-in for WinForm2.0.exe, the program under test that WPF.UIAutomation.Sample drives.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinForm2
{
    /// <summary>
    /// The "Add record" window opened by the Add button of SampleForm
    /// </summary>
    public class AddRecordForm : Form
    {
        TextBox txtRecord = new TextBox();
        Button btnOk = new Button();

        // the list on SampleForm that receives the new row
        ListBox _records = null;

        public AddRecordForm(ListBox records)
        {
            _records = records;
            Text = "Add record";
            ClientSize = new Size(300, 80);

            txtRecord.Name = "txtRecord";
            txtRecord.SetBounds(10, 10, 280, 24);

            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            btnOk.SetBounds(200, 45, 90, 25);
            btnOk.Click += btnOk_Click;

            Controls.AddRange(new Control[] { txtRecord, btnOk });
            AcceptButton = btnOk;
        }

        /// <summary>
        /// Adds the entered text as a new row and closes the window
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            _records.Items.Add(txtRecord.Text);
            Close();
        }
    }
}
