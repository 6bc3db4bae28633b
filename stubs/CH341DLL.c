/* Stand-in for the USB-to-I2C adapter's native library ("CH341DLL.dll"), which Mono loads as
   libCH341DLL.so, with the sensor chip at address 0xA0 behind adapter 0. The chip is a 256-byte
   register map: a write of [A0, reg, data...] stores from reg on, and a read after [A0, reg]
   returns from reg on. Commands:
   - 04 written to 86: the DAC frame at 88, its length at 87:
     [PGA code, channel count, per channel: DAC value, current sample (16 bits each, low byte first)].
   - a mode written to 60: one new sample, its frame at 62 and the frame's length at 61:
     mode 10 gives one 16-bit value per channel, any other mode a log frame
     [mode, per channel: sample less DAC value]; a CRC-16/MODBUS follows, low byte first.
   - [A0 00 00 AA 55 A5 5A] enters boot mode, where [A0, hi, lo, data...] writes a 64 KiB flash and
     a read after [A0, hi, lo] reads it back, until [A0 00 00 7E E7 EE 77] leaves it. */
#include <string.h>

#define CHANNELS 4
#define PGA_CODE 0x23

static unsigned char reg[256], flash[65536];
static int boot;
static unsigned sample;

static const unsigned char enter_boot[7] = { 0xA0, 0x00, 0x00, 0xAA, 0x55, 0xA5, 0x5A };
static const unsigned char leave_boot[7] = { 0xA0, 0x00, 0x00, 0x7E, 0xE7, 0xEE, 0x77 };

static int dac(int ch)
{
    return 1000 * ch - 1500;
}

/* A saw wave per channel that moves on with every sample and crosses zero. */
static int value(int ch)
{
    return (int)((sample * 97 + ch * 211) % 1000) * (ch + 1) - 500 * (ch + 1);
}

static void put16(unsigned char *p, int v)
{
    p[0] = v & 0xFF;
    p[1] = (v >> 8) & 0xFF;
}

static unsigned crc16(const unsigned char *p, int n)
{
    unsigned crc = 0xFFFF;
    while (n--)
    {
        crc ^= *p++;
        for (int bit = 0; bit < 8; bit++)
            crc = crc & 1 ? (crc >> 1) ^ 0xA001 : crc >> 1;
    }
    return crc;
}

static void dac_frame(void)
{
    unsigned char *f = reg + 0x88;
    f[0] = PGA_CODE;
    f[1] = CHANNELS;
    for (int ch = 0; ch < CHANNELS; ch++)
    {
        put16(f + 2 + ch * 4, dac(ch));
        put16(f + 4 + ch * 4, value(ch));
    }
    reg[0x87] = 2 + CHANNELS * 4;
}

static void sample_frame(int mode)
{
    unsigned char *f = reg + 0x62;
    int n = 0;
    sample++;
    if (mode != 0x10)
        put16(f + 2 * n++, mode);
    for (int ch = 0; ch < CHANNELS; ch++, n++)
        put16(f + 2 * n, mode == 0x10 ? value(ch) : value(ch) - dac(ch));
    put16(f + 2 * n, crc16(f, 2 * n));
    reg[0x61] = 2 * n + 2;
}

int CH341StreamI2C(unsigned index, unsigned wlen, const unsigned char *w, unsigned rlen, unsigned char *r)
{
    unsigned i;
    if (index != 0 || wlen < 2 || w[0] != 0xA0)
        return 0;
    if (wlen == 7 && (!memcmp(w, enter_boot, 7) || !memcmp(w, leave_boot, 7)))
    {
        boot = w[3] == 0xAA;
        return 1;
    }
    if (boot)
    {
        if (wlen < 3)
            return 0;
        unsigned at = w[1] << 8 | w[2];
        for (i = 3; i < wlen; i++)
            flash[(at + i - 3) & 0xFFFF] = w[i];
        for (i = 0; i < rlen; i++)
            r[i] = flash[(at + i) & 0xFFFF];
        return 1;
    }
    for (i = 2; i < wlen; i++)
        reg[(w[1] + i - 2) & 0xFF] = w[i];
    if (wlen > 2 && w[1] == 0x86 && w[2] == 0x04)
        dac_frame();
    if (wlen > 2 && w[1] == 0x60)
        sample_frame(w[2]);
    for (i = 0; i < rlen; i++)
        r[i] = reg[(w[1] + i) & 0xFF];
    return 1;
}
