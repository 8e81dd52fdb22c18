using System.Runtime.InteropServices;

namespace LedControlSample
{
    /// <summary>
    /// The LED driver's entry points (LedControl.dll). Each call returns a status code, and
    /// LED_NO_ERROR means success.
    /// </summary>
    public static class LED_API
    {
        public const uint LED_NO_ERROR = 0;

        public enum led_color : uint
        {
            LED_GREEN = 0,
            LED_RED = 1
        }

        [DllImport("LedControl.dll")]
        public static extern uint ledcontrol_init();

        [DllImport("LedControl.dll")]
        public static extern uint ledcontrol_deinit();

        [DllImport("LedControl.dll")]
        public static extern uint ledcontrol_set_on(led_color color);

        [DllImport("LedControl.dll")]
        public static extern uint ledcontrol_set_off(led_color color);

        /// <summary>
        /// status is 1 when the LED is on and 0 when it is off.
        /// </summary>
        [DllImport("LedControl.dll")]
        public static extern uint ledcontrol_get_status(led_color color, out byte status);
    }
}
