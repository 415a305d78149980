// Stand-in for WinForm2.0.exe, the program under test that WPF.UIAutomation.Sample drives.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinForm2
{
    /// <summary>
    /// The window "SampleForm" that the test cases of the sample work on
    /// </summary>
    public class SampleForm : Form
    {
        RichTextBox txtDocument = new RichTextBox();
        ComboBox cmbMonth = new ComboBox();
        CheckBox chkCheckBox = new CheckBox();
        ListBox lstRecords = new ListBox();
        Button btnAdd = new Button();
        Button btnClose = new Button();

        public SampleForm()
        {
            Text = "SampleForm";
            ClientSize = new Size(400, 300);

            txtDocument.Name = "txtDocument";
            txtDocument.SetBounds(10, 10, 380, 100);

            cmbMonth.Name = "cmbMonth";
            cmbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMonth.Items.AddRange(new object[] { "January", "February", "March", "April", "May", "June",
                "July", "August", "September", "October", "November", "December" });
            cmbMonth.SetBounds(10, 120, 180, 24);

            chkCheckBox.Name = "chkCheckBox";
            chkCheckBox.Text = "Unchecked";
            chkCheckBox.SetBounds(210, 120, 180, 24);
            chkCheckBox.CheckedChanged += chkCheckBox_CheckedChanged;

            lstRecords.Name = "lstRecords";
            lstRecords.SetBounds(10, 155, 380, 100);

            btnAdd.Name = "btnAdd";
            btnAdd.Text = "Add";
            btnAdd.SetBounds(10, 265, 90, 25);
            btnAdd.Click += btnAdd_Click;

            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.SetBounds(300, 265, 90, 25);
            btnClose.Click += btnClose_Click;

            Controls.AddRange(new Control[] { txtDocument, cmbMonth, chkCheckBox, lstRecords, btnAdd, btnClose });
        }

        /// <summary>
        /// Shows the state of the checkbox in its text
        /// </summary>
        private void chkCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            chkCheckBox.Text = chkCheckBox.Checked ? "Checked" : "Unchecked";
        }

        /// <summary>
        /// Opens the Add record window, which adds a row to the list
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            new AddRecordForm(lstRecords).Show(this);
        }

        /// <summary>
        /// Closes the form
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
