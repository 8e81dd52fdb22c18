/* Stand-in for SupportLibCE.dll, the device's scan-engine power and GPIO lines, which can't be had
 * here: it keeps their state in memory. */
#include <stdint.h>

static uint32_t scan_power;
static uint32_t gpio_enabled;   /* one bit per GPIO index */

int32_t SetScanPower(uint32_t state, int32_t inpowerhandler)
{
    (void)inpowerhandler;
    scan_power = state;
    return 1;
}

void EnableGPIO(uint32_t idx)  { gpio_enabled |= 1u << (idx & 31); }
void DisableGPIO(uint32_t idx) { gpio_enabled &= ~(1u << (idx & 31)); }
