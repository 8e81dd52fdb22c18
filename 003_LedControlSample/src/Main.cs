/*
 * Drives a green and a red LED through LED_API from a small form. Load initializes the library and
 * exits on failure, then starts a timer that polls both LEDs' states into the labels. Each button
 * switches one LED on or off. Closing stops the polling before deinitializing the library.
 */
using System;
using System.Windows.Forms;

namespace LedControlSample
{
    public partial class Main : Form
    {
        public Main()
        {
            InitializeComponent();
        }
        private void Main_Load(object sender, EventArgs e)
        {
            uint init_stat;

            init_stat = LED_API.ledcontrol_init();
            // Any code other than LED_NO_ERROR is shown as eight hex digits, so 5 becomes
            // 0x00000005, and the process exits with -1 before polling starts.
            if (init_stat != LED_API.LED_NO_ERROR)
            {
                string err_str;

                err_str = string.Format("LED Control init Faile : 0x{0}", init_stat.ToString("X8"));
                MessageBox.Show(err_str, "LedControl Sample");
                Environment.Exit(-1);
            }
            // Polling begins only after a successful init, every 500 ms as the designer sets it.
            LED_Status_timer.Start();
        }

        private void LED_Green_ON_button_Click(object sender, EventArgs e)
        {
            // A failure only shows a message; the labels reflect the real state on the next tick.
            uint res = LED_API.ledcontrol_set_on(LED_API.led_color.LED_GREEN);

            if (res != LED_API.LED_NO_ERROR)
                MessageBox.Show("LED Control set on faile", "LedControl Sample");
        }
        private void LED_Green_OFF_button_Click(object sender, EventArgs e)
        {
            uint res = LED_API.ledcontrol_set_off(LED_API.led_color.LED_GREEN);

            if (res != LED_API.LED_NO_ERROR)
                MessageBox.Show("LED Control set off faile", "LedControl Sample");
        }
        private void LED_RED_ON_button_Click(object sender, EventArgs e)
        {
            uint res = LED_API.ledcontrol_set_on(LED_API.led_color.LED_RED);

            if (res != LED_API.LED_NO_ERROR)
                MessageBox.Show("LED Control set on faile", "LedControl Sample");
        }
        private void LED_RED_OFF_button_Click(object sender, EventArgs e)
        {
            uint res = LED_API.ledcontrol_set_off(LED_API.led_color.LED_RED);

            if (res != LED_API.LED_NO_ERROR)
                MessageBox.Show("LED Control set off faile", "LedControl Sample");
        }

        private void LED_Status_timer_Tick(object sender, EventArgs e)
        {
            byte led_status;

            LED_API.ledcontrol_get_status(LED_API.led_color.LED_GREEN, out led_status);
            // Only a value of 1 reads as ON; 0 or any other value shows OFF.
            if (led_status == 1)
                LED_Green_Status_label.Text = "Green : ON";
            else
                LED_Green_Status_label.Text = "Green : OFF";

            LED_API.ledcontrol_get_status(LED_API.led_color.LED_RED, out led_status);
            if (led_status == 1)
                LED_RED_Status_label.Text = "RED : ON";
            else 
                LED_RED_Status_label.Text = "RED : OFF";

         }

        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer first keeps a tick from querying the library after deinit.
            LED_Status_timer.Stop();
            LED_API.ledcontrol_deinit();
        }
    }
}
