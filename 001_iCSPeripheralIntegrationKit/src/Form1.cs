/*
 * Lets the user pick a platform in a combo box and keeps its index and text in public fields. Next
 * hides this form and opens PeripheralForm, which reads those fields.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace iCS_Peripheral_Integration_Kit
{
    public partial class Form1 : Form
    {
        public String sSelectedPlatform = "USC-360";
        public int iSelectedPlatform = 2;

        public Form1()
        {
            InitializeComponent();
            comboBoxPlatform.SelectedIndex = iSelectedPlatform;
        }

        private void comboBoxPlatform_SelectedIndexChanged(object sender, EventArgs e)
        {
            iSelectedPlatform = comboBoxPlatform.SelectedIndex;
            sSelectedPlatform = (String)comboBoxPlatform.SelectedItem;
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            PeripheralForm f2 = new PeripheralForm(this);
            f2.Text = this.Text;
            // Hidden, not closed, because Form1 is the main form; PeripheralForm shows it again on
            // Back and closes it on Exit.
            this.Hide();
            f2.Show();
        }
    }
}
