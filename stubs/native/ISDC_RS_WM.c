/* Stand-in for ISDC_RS_WM.dll, the scan engine and its driver: a device that can't be had here.
 * - SetupWrite keeps each setting, keyed by the command's first two bytes; SetupRead answers those
 *   two bytes followed by the stored value. The snapshot settings start at the defaults of
 *   SnapshotConfigData.ReadInitialConfiguration; any other setting not yet written reads 0.
 * - The trigger command (0x20 0x40 0x01) decodes the next line of the text file that the
 *   environment variable ISDC_BARCODE_FILE names (from its first line at each Connect, and again
 *   after the last) and posts WM_ISCP_FRAME with wParam 0x60 to the window given to
 *   MessageIdentify; GetBarcodeData answers the barcode as a 2-byte big-endian length followed
 *   by its text.
 * - ImageDataRead answers a frame: a 12-byte image data header, a 12-byte image header and a
 *   JPEG picture of the configured width and height (a pattern that moves with each frame).
 * - For 004's wrapper: StatusRead answers the command bytes and two status bytes, then (for
 *   0x30 0xC0) the product name; GetRawData the last barcode's text; GetBarcodeDataEx a 13-byte
 *   header whose byte 8 is the barcode's length, then its text; GetImageData a new frame.
 * - With ISDC_NO_ENGINE set in the environment, Connect fails as with no engine on the port.
 * All multi-byte values are big-endian. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <jpeglib.h>

enum { DLLE_SUCCESS, DLLE_INVALID_BUFFER, DLLE_OUTPUT_BUFFER_TOO_SMALL, DLLE_REGISTRY, DLLE_NOT_INIT,
       DLLE_NO_DEVICE, DLLE_INTERFACE_UNAVAILABLE, DLLE_CONNECTION_LOST, DLLE_OPERATION_CANCELLED,
       DLLE_INTERNAL_ERROR };

#define BARCODE_EVENT  0x60
#define MAX_SETTINGS   256
#define MAX_VALUE      128
#define MAX_BARCODE    1024
#define PRODUCT_NAME  "Scan engine stand-in"
#define DLL_VERSION   "1.0 stand-in"
#define KEY(a, b)      ((uint16_t)((a) << 8 | (b)))

/* From coredll, the stand-in operating system. */
uint32_t RegisterWindowMessage(const char *name);
int32_t PostMessage(void *hwnd, uint32_t msg, intptr_t wParam, intptr_t lParam);

static int initialised, connected;
static void *notify_hwnd;
static unsigned trigger_count, frame_count;
static char barcode[MAX_BARCODE];
static size_t barcode_len;

static struct setting { uint16_t key; uint8_t len; uint8_t value[MAX_VALUE]; } settings[MAX_SETTINGS] = {
    { KEY(0x6A, 0xB0), 2, { 0x00, 0x06 } },  /* event: trigger released + successful decode */
    { KEY(0x6A, 0x52), 1, { 1 } },           /* compression: JPEG */
    { KEY(0x6A, 0x53), 1, { 1 } },           /* quality */
    { KEY(0x6A, 0x54), 1, { 0 } },           /* resolution: full */
    { KEY(0x6A, 0x58), 1, { 1 } },           /* event notifications on */
    { KEY(0x6A, 0x71), 1, { 1 } },           /* synchronous */
    { KEY(0x6A, 0x90), 2, { 0x00, 56 } },    /* X offset: 640 centred in the 752-wide sensor */
    { KEY(0x6A, 0x91), 2, { 0x00, 0 } },     /* Y offset */
    { KEY(0x6A, 0x92), 2, { 0x02, 0x80 } },  /* width 640 */
    { KEY(0x6A, 0x93), 2, { 0x01, 0xE0 } },  /* height 480 */
    { KEY(0x73, 0x46), 1, { 1 } },           /* unsuccessful decode notifications on */
};
static int setting_count = 11;

static struct setting *find_setting(uint16_t key)
{
    int i;
    for (i = 0; i < setting_count; i++)
        if (settings[i].key == key)
            return &settings[i];
    return NULL;
}

static unsigned setting_u16(uint16_t key)
{
    struct setting *s = find_setting(key);
    return s && s->len >= 2 ? (unsigned)(s->value[0] << 8 | s->value[1]) : 0;
}

static void put_u16(uint8_t *p, unsigned v) { p[0] = v >> 8; p[1] = v; }

/* Takes the next line of the barcode file; 0 when there is no file or no line. */
static int decode_next(void)
{
    const char *path = getenv("ISDC_BARCODE_FILE");
    char line[MAX_BARCODE];
    unsigned n = 0;
    FILE *f;

    if (!path || !(f = fopen(path, "r")))
        return 0;
    for (;;) {
        if (!fgets(line, sizeof line, f)) {
            if (n == 0) {
                fclose(f);
                return 0;
            }
            /* After the last line, the first again. */
            rewind(f);
            n = trigger_count = 0;
        } else if (n++ == trigger_count) {
            break;
        }
    }
    fclose(f);
    trigger_count++;
    line[strcspn(line, "\r\n")] = 0;
    strcpy(barcode, line);
    barcode_len = strlen(barcode);
    return 1;
}

uint16_t Initialize(const uint8_t *regKey, uint8_t *status)
{
    (void)regKey;
    *status = (uint8_t)initialised;
    initialised = 1;
    return DLLE_SUCCESS;
}

uint16_t Connect(void)
{
    if (!initialised)
        return DLLE_NOT_INIT;
    if (getenv("ISDC_NO_ENGINE"))
        return DLLE_NO_DEVICE;
    connected = 1;
    trigger_count = 0;
    return DLLE_SUCCESS;
}

uint16_t Disconnect(void)
{
    connected = 0;
    return DLLE_SUCCESS;
}

/* The engine stand-in has no serial port to set up. */
uint16_t ConfigurationDialog(void)
{
    return initialised ? DLLE_SUCCESS : DLLE_NOT_INIT;
}

uint16_t MessageIdentify(void *hwnd, uint8_t id)
{
    (void)id;
    notify_hwnd = hwnd;
    return DLLE_SUCCESS;
}

uint16_t ControlCommand(const uint8_t *in, uint32_t inSize, uint8_t *out, uint32_t outSize, uint32_t *copied)
{
    (void)out; (void)outSize;
    *copied = 0;
    if (!connected)
        return DLLE_NO_DEVICE;
    if (!in || inSize < 2)
        return DLLE_INVALID_BUFFER;
    if (inSize >= 3 && in[0] == 0x20 && in[1] == 0x40 && in[2] == 0x01 && decode_next())
        PostMessage(notify_hwnd, RegisterWindowMessage("WM_ISCP_FRAME"), BARCODE_EVENT, 0);
    return DLLE_SUCCESS;
}

uint16_t SetupWrite(const uint8_t *in, uint32_t inSize, uint8_t *out, uint32_t outSize, uint32_t *copied)
{
    struct setting *s;
    (void)out; (void)outSize;
    *copied = 0;
    if (!connected)
        return DLLE_NO_DEVICE;
    if (!in || inSize < 2 || inSize - 2 > MAX_VALUE)
        return DLLE_INVALID_BUFFER;
    s = find_setting(KEY(in[0], in[1]));
    if (!s) {
        if (setting_count == MAX_SETTINGS)
            return DLLE_INTERNAL_ERROR;
        s = &settings[setting_count++];
        s->key = KEY(in[0], in[1]);
    }
    s->len = (uint8_t)(inSize - 2);
    memcpy(s->value, in + 2, s->len);
    return DLLE_SUCCESS;
}

uint16_t SetupRead(const uint8_t *in, uint32_t inSize, uint8_t *out, uint32_t outSize, uint32_t *copied)
{
    static const struct setting unset = { 0, 1, { 0 } };
    const struct setting *s;
    *copied = 0;
    if (!connected)
        return DLLE_NO_DEVICE;
    if (!in || inSize < 2)
        return DLLE_INVALID_BUFFER;
    s = find_setting(KEY(in[0], in[1]));
    if (!s)
        s = &unset;
    if (2u + s->len > outSize)
        return DLLE_OUTPUT_BUFFER_TOO_SMALL;
    out[0] = in[0];
    out[1] = in[1];
    memcpy(out + 2, s->value, s->len);
    *copied = 2u + s->len;
    return DLLE_SUCCESS;
}

uint16_t GetBarcodeData(uint8_t *out, uint32_t outSize, uint32_t *copied)
{
    *copied = 0;
    if (2 + barcode_len > outSize)
        return DLLE_OUTPUT_BUFFER_TOO_SMALL;
    put_u16(out, (unsigned)barcode_len);
    memcpy(out + 2, barcode, barcode_len);
    *copied = (uint32_t)(2 + barcode_len);
    return DLLE_SUCCESS;
}

uint16_t ImageDataRead(const uint8_t *in, uint32_t inSize, uint8_t *out, uint32_t outSize, uint32_t *copied)
{
    unsigned width = setting_u16(KEY(0x6A, 0x92)), height = setting_u16(KEY(0x6A, 0x93));
    struct jpeg_compress_struct cinfo;
    struct jpeg_error_mgr jerr;
    unsigned char *jpeg = NULL, *row;
    unsigned long jpeg_size = 0;
    unsigned x, y;
    uint16_t result = DLLE_SUCCESS;

    (void)in; (void)inSize;
    *copied = 0;
    if (!connected)
        return DLLE_NO_DEVICE;
    if (width == 0 || height == 0)
        return DLLE_INTERNAL_ERROR;

    cinfo.err = jpeg_std_error(&jerr);
    jpeg_create_compress(&cinfo);
    jpeg_mem_dest(&cinfo, &jpeg, &jpeg_size);
    cinfo.image_width = width;
    cinfo.image_height = height;
    cinfo.input_components = 1;
    cinfo.in_color_space = JCS_GRAYSCALE;
    jpeg_set_defaults(&cinfo);
    jpeg_set_quality(&cinfo, 75, TRUE);
    jpeg_start_compress(&cinfo, TRUE);
    row = malloc(width);
    for (y = 0; y < height; y++) {
        /* Diagonal stripes over a gradient, shifted by the frame number. */
        for (x = 0; x < width; x++)
            row[x] = (uint8_t)((((x + y + frame_count * 16) / 16) % 2 ? 160 : 40) + 80 * y / height);
        jpeg_write_scanlines(&cinfo, &row, 1);
    }
    free(row);
    jpeg_finish_compress(&cinfo);
    jpeg_destroy_compress(&cinfo);

    if (24 + jpeg_size > outSize) {
        result = DLLE_OUTPUT_BUFFER_TOO_SMALL;
    } else {
        memset(out, 0, 24);
        put_u16(out + 0, 12);                   /* image header size */
        put_u16(out + 2, 0);                    /* additional data size */
        put_u16(out + 4, (unsigned)(jpeg_size >> 16));
        put_u16(out + 6, (unsigned)jpeg_size);  /* image data size */
        put_u16(out + 10, ++frame_count);       /* frame id */
        put_u16(out + 12, width);
        put_u16(out + 14, height);
        out[18] = 1;                            /* compression: JPEG */
        memcpy(out + 24, jpeg, jpeg_size);
        *copied = (uint32_t)(24 + jpeg_size);
    }
    free(jpeg);
    return result;
}

uint16_t Deinitialize(void)
{
    initialised = connected = 0;
    return DLLE_SUCCESS;
}

uint16_t GetDllVersion(uint8_t *out, uint32_t outSize, uint32_t *copied)
{
    *copied = 0;
    if (sizeof DLL_VERSION - 1 > outSize)
        return DLLE_OUTPUT_BUFFER_TOO_SMALL;
    memcpy(out, DLL_VERSION, sizeof DLL_VERSION - 1);
    *copied = sizeof DLL_VERSION - 1;
    return DLLE_SUCCESS;
}

uint16_t StatusRead(const uint8_t *in, uint32_t inSize, uint8_t *out, uint32_t outSize, uint32_t *copied)
{
    size_t name_len = inSize >= 2 && in[0] == 0x30 && in[1] == 0xC0 ? sizeof PRODUCT_NAME - 1 : 0;
    *copied = 0;
    if (!connected)
        return DLLE_NO_DEVICE;
    if (!in || inSize < 2)
        return DLLE_INVALID_BUFFER;
    if (4 + name_len > outSize)
        return DLLE_OUTPUT_BUFFER_TOO_SMALL;
    out[0] = in[0];
    out[1] = in[1];
    out[2] = out[3] = 0;
    memcpy(out + 4, PRODUCT_NAME, name_len);
    *copied = (uint32_t)(4 + name_len);
    return DLLE_SUCCESS;
}

uint16_t GetRawData(uint8_t *out, uint32_t outSize, uint32_t *copied)
{
    *copied = 0;
    if (barcode_len > outSize)
        return DLLE_OUTPUT_BUFFER_TOO_SMALL;
    memcpy(out, barcode, barcode_len);
    *copied = (uint32_t)barcode_len;
    return DLLE_SUCCESS;
}

uint16_t GetBarcodeDataEx(uint8_t *out, uint32_t outSize, uint32_t *copied)
{
    size_t len = barcode_len > 255 ? 255 : barcode_len;
    *copied = 0;
    if (13 + len > outSize)
        return DLLE_OUTPUT_BUFFER_TOO_SMALL;
    memset(out, 0, 13);
    out[8] = (uint8_t)len;
    memcpy(out + 13, barcode, len);
    *copied = (uint32_t)(13 + len);
    return DLLE_SUCCESS;
}

uint16_t GetImageData(uint8_t *out, uint32_t outSize, uint32_t *copied)
{
    return ImageDataRead(NULL, 0, out, outSize, copied);
}
