/* Stand-in for the USB GPIO board's native library ("USB2IO.dll"), which Mono loads as libUSB2IO.so.
   Board 1 is the only board attached. Each pin keeps the level last set and reads it back, so a
   pulled-up input reads 1. Each level set on pin 10, the vibration motor, is printed on stderr. */
#include <stdint.h>
#include <stdio.h>

#define PINS 32

static int open_board, level[PINS];

static int valid(intptr_t hdl, int io)
{
    return open_board && hdl == 1 && io >= 0 && io < PINS;
}

intptr_t USB2IO_Open(int nbr)
{
    if (nbr != 1)
        return -1;
    open_board = 1;
    return 1;
}

int USB2IO_SetIoCfg(intptr_t hdl, int io, int cfg)
{
    if (!valid(hdl, io))
        return -1;
    return 0;
}

int USB2IO_SetIoOut(intptr_t hdl, int io, int out)
{
    if (!valid(hdl, io))
        return -1;
    level[io] = out != 0;
    if (io == 10)
        fprintf(stderr, "USB2IO stand-in: pin 10 (vibration) set %s\n", out ? "high (off)" : "low (on)");
    return 0;
}

int USB2IO_RdPin(intptr_t hdl, int io, int *value)
{
    if (!valid(hdl, io))
        return -1;
    *value = level[io];
    return 0;
}

int USB2IO_Close(intptr_t hdl)
{
    if (!valid(hdl, 0))
        return -1;
    open_board = 0;
    return 0;
}
