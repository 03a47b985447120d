/*
 * Stand-in for CspStat.dll, the device library through which PrinterInfo's Cx_Native reads the
 * attached photo printers. The printers are devices and are not rebuilt here: this plain
 * replacement holds only the 13 entry points that Cx_Native calls and answers them from a text
 * file, so that the program's own code runs. The build compiles it into libCspStat.so beside
 * PrinterInfo.exe, where Mono finds it for "CspStat.dll".
 *
 * The file is named by the environment variable CSPSTAT_PRINTERS and read again at every call.
 * Line i is the printer on port i, with whitespace-separated fields:
 *   model serial firmware duplex resH resV media life counterA counterB mediaCounter cvd status
 * model is the model code, media the decimal media code, status the status word in hex. A text
 * field of "-" means the printer reports none: the call writes nothing and returns 0.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { MODEL, SERIAL, FIRMWARE, DUPLEX, RES_H, RES_V, MEDIA, LIFE, COUNTER_A, COUNTER_B,
       MEDIA_COUNTER, CVD, STATUS };

static FILE *open_printers(void)
{
    const char *path = getenv("CSPSTAT_PRINTERS");
    return path ? fopen(path, "r") : NULL;
}

/* Copies field `field` of the printer on `port` into value; returns 0 when there is none. */
static int read_field(int port, int field, char value[256])
{
    FILE *file = open_printers();
    char line[1024];
    int i = 0, found = 0;
    if (!file)
        return 0;
    while (fgets(line, sizeof line, file))
    {
        if (i++ != port)
            continue;
        char *token = strtok(line, " \t\r\n");
        for (int n = 0; token && n < field; n++)
            token = strtok(NULL, " \t\r\n");
        if (token)
        {
            snprintf(value, 256, "%s", token);
            found = 1;
        }
        break;
    }
    fclose(file);
    return found;
}

static int read_number(int port, int field)
{
    char value[256];
    return read_field(port, field, value) ? atoi(value) : 0;
}

/* Writes a text field as ANSI text into the caller's 256-byte buffer and returns its length. */
static int read_text(int port, int field, char *ret)
{
    char value[256];
    if (!read_field(port, field, value) || strcmp(value, "-") == 0)
        return 0;
    strcpy(ret, value);
    return (int)strlen(value);
}

int GetPrinterPortNum(unsigned char *pArray, int arraysize)
{
    FILE *file = open_printers();
    char line[1024];
    int count = 0;
    if (!file)
        return 0;
    while (count < arraysize / 2 && fgets(line, sizeof line, file))
    {
        pArray[count * 2] = (unsigned char)atoi(line);
        pArray[count * 2 + 1] = (unsigned char)count;
        count++;
    }
    fclose(file);
    return count;
}

unsigned int GetStatus(int portno)
{
    char value[256];
    return read_field(portno, STATUS, value) ? (unsigned int)strtoul(value, NULL, 16) : 0;
}

int GetFirmwVersion(int id, char *ret) { return read_text(id, FIRMWARE, ret); }
int GetVersionDuplex(int id, char *ret) { return read_text(id, DUPLEX, ret); }
int GetSerialNo(int id, char *ret) { return read_text(id, SERIAL, ret); }
int GetMedia(int portno, char *media) { return read_text(portno, MEDIA, media); }
int GetColorDataVersion(int id, char *ret) { return read_text(id, CVD, ret); }
int GetResolutionH(int id) { return read_number(id, RES_H); }
int GetResolutionV(int id) { return read_number(id, RES_V); }
int GetCounterL(int portno) { return read_number(portno, LIFE); }
int GetCounterA(int portno) { return read_number(portno, COUNTER_A); }
int GetCounterB(int portno) { return read_number(portno, COUNTER_B); }
int GetMediaCounter(int portno) { return read_number(portno, MEDIA_COUNTER); }
