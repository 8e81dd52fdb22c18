/* Stand-in for the LED driver (LedControl.dll) of 003_LedControlSample: the LEDs are a device
 * that can't be had here, so this library only keeps each LED's state in memory. */
#include <stdint.h>

#define LED_NO_ERROR       0u
#define LED_ERR_NOT_INIT   1u
#define LED_ERR_BAD_COLOR  2u
#define LED_COUNT          2   /* LED_GREEN = 0, LED_RED = 1 */

static int initialised;
static uint8_t state[LED_COUNT];

static uint32_t set(uint32_t color, uint8_t on)
{
    if (!initialised) return LED_ERR_NOT_INIT;
    if (color >= LED_COUNT) return LED_ERR_BAD_COLOR;
    state[color] = on;
    return LED_NO_ERROR;
}

uint32_t ledcontrol_init(void)
{
    initialised = 1;
    return LED_NO_ERROR;
}

uint32_t ledcontrol_deinit(void)
{
    initialised = 0;
    return LED_NO_ERROR;
}

uint32_t ledcontrol_set_on(uint32_t color)  { return set(color, 1); }
uint32_t ledcontrol_set_off(uint32_t color) { return set(color, 0); }

uint32_t ledcontrol_get_status(uint32_t color, uint8_t *status)
{
    if (!initialised) return LED_ERR_NOT_INIT;
    if (color >= LED_COUNT) return LED_ERR_BAD_COLOR;
    *status = state[color];
    return LED_NO_ERROR;
}
