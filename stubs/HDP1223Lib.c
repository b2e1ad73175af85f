/* 替身：代替厂家的 HDP1223Lib.dll 和它后面的电源，状态只存在本库内存里。
   电源所在串口号取自环境变量 HDP1223_COM，未设置时为 1。 */
#include <stdlib.h>

static int opened, power;
static float voltag;

int InitSerialPort(unsigned char com)
{
    const char *port = getenv("HDP1223_COM");
    if (com != (port ? atoi(port) : 1))
        return 0;
    opened = 1;
    return 1;
}

/* 输出开关 */
int ReadPowerSwitch(int *readState)
{
    if (!opened)
        return 0;
    *readState = power;
    return 1;
}

int SetPowerSwitch(int state)
{
    if (!opened)
        return 0;
    power = state;
    return 1;
}

/* 输出电压 */
int ReadVoltag_set(float *readVoltag)
{
    if (!opened)
        return 0;
    *readVoltag = voltag;
    return 1;
}

int SetVoltag(float value)
{
    if (!opened)
        return 0;
    voltag = value;
    return 1;
}
