/*
 * Opens the LED sample's Main form and waits for its status labels, which show each LED's state as
 * polled from the driver, to match what the buttons have switched. The last test calls LED_API
 * directly to check that the driver answers only while the form is open.
 */
using LedControlSample;
using Xunit;
using static Tests.FormDriver;

namespace Tests
{
    public class LedControlSampleTests
    {
        [Fact]
        public void StartInitialisesTheDriverAndPollsBothLeds()
        {
            using (Main main = new Main())
            {
                main.Show();
                // Both labels reading OFF within the timeout shows that the driver started and
                // that the poll has run for both LEDs.
                PumpUntil(() => Find<System.Windows.Forms.Label>(main, "LED_Green_Status_label").Text == "Green : OFF"
                             && Find<System.Windows.Forms.Label>(main, "LED_RED_Status_label").Text == "RED : OFF", 1500);
                main.Close();
            }
        }

        [Fact]
        public void ButtonsSwitchEachLedAndThePollShowsIt()
        {
            using (Main main = new Main())
            {
                main.Show();
                var green = Find<System.Windows.Forms.Label>(main, "LED_Green_Status_label");
                var red = Find<System.Windows.Forms.Label>(main, "LED_RED_Status_label");

                Click(main, "LED_Green_ON_button");
                // Each wait also checks the other LED's label, so a button that switched both LEDs
                // would fail.
                PumpUntil(() => green.Text == "Green : ON" && red.Text == "RED : OFF", 1500);
                Click(main, "LED_RED_ON_button");
                PumpUntil(() => red.Text == "RED : ON" && green.Text == "Green : ON", 1500);
                Click(main, "LED_Green_OFF_button");
                PumpUntil(() => green.Text == "Green : OFF" && red.Text == "RED : ON", 1500);
                Click(main, "LED_RED_OFF_button");
                PumpUntil(() => red.Text == "RED : OFF", 1500);
                main.Close();
            }
        }

        [Fact]
        public void ClosingReleasesTheDriver()
        {
            Main main = new Main();
            main.Show();
            // Lets pending messages run after Show before the driver is queried directly.
            System.Windows.Forms.Application.DoEvents();
            byte status;
            Assert.Equal(LED_API.LED_NO_ERROR, LED_API.ledcontrol_get_status(LED_API.led_color.LED_GREEN, out status));

            main.Close();

            // After Close, the status call is expected to return anything but LED_NO_ERROR,
            // because closing releases the driver.
            Assert.NotEqual(LED_API.LED_NO_ERROR, LED_API.ledcontrol_get_status(LED_API.led_color.LED_GREEN, out status));
        }
    }
}
