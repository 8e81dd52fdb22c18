/*
 * Keeps the Form1 and PeripheralForm handed to the constructor so that Finish can close all three
 * wizard windows together.
 */
using System;
using System.Windows.Forms;

namespace iCS_Peripheral_Integration_Kit
{
    /// <summary>
    /// The wizard's last page: says that the installation is done.
    /// </summary>
    public partial class CompleteForm : Form
    {
        Form1 form1 = null;
        PeripheralForm peripheralForm = null;

        public CompleteForm(Form1 form, PeripheralForm pform)
        {
            InitializeComponent();
            form1 = form;
            peripheralForm = pform;
        }

        private void buttonFinish_Click(object sender, EventArgs e)
        {
            // Closes this page first, then the peripheral page, then Form1; a null passed to the
            // constructor makes this handler throw.
            this.Close();
            peripheralForm.Close();
            form1.Close();
        }
    }
}
