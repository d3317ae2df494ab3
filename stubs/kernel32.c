/*
 * Stand-in for kernel32.dll on Linux: the two Win32 private-profile (INI) calls that
 * clsIniFileUtil makes, GetPrivateProfileString and GetPrivateProfileInt. Mono maps
 * kernel32.dll to this library (libkernel32.so) through the dllmap in src/App.config.
 * Section and key names match case-insensitively, the first match wins and values are trimmed
 * of white space. Strings arrive as UTF-8.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define MAX_LINE 4096

static char *prvTrim(char *pText)
{
    char *pEnd;

    while (isspace((unsigned char)*pText))
        pText++;
    pEnd = pText + strlen(pText);
    while (pEnd > pText && isspace((unsigned char)pEnd[-1]))
        *--pEnd = '\0';
    return pText;
}

/* Copies the value of pKey in [pSection] into pValue; returns 0 when the file or key is absent. */
static int prvFindValue(const char *pSection, const char *pKey, const char *pFile, char *pValue)
{
    char line[MAX_LINE];
    int bInSection = 0;
    int bFound = 0;
    FILE *file = fopen(pFile, "r");

    if (file == NULL)
        return 0;

    while (!bFound && fgets(line, sizeof(line), file) != NULL)
    {
        char *pText = prvTrim(line);
        char *pMark;

        if (*pText == '[')
        {
            pMark = strchr(pText, ']');
            if (pMark != NULL)
                *pMark = '\0';
            bInSection = (strcasecmp(prvTrim(pText + 1), pSection) == 0);
        }
        else if (bInSection && (pMark = strchr(pText, '=')) != NULL)
        {
            *pMark = '\0';
            if (strcasecmp(prvTrim(pText), pKey) == 0)
            {
                strcpy(pValue, prvTrim(pMark + 1));
                bFound = 1;
            }
        }
    }
    fclose(file);
    return bFound;
}

/* Copies at most pSize - 1 characters of the value, or of pDefault, and returns their count. */
int GetPrivateProfileString(const char *pSection, const char *pKey, const char *pDefault,
                            char *pRetVal, int pSize, const char *pFile)
{
    char value[MAX_LINE];

    if (pSize <= 0)
        return 0;
    if (!prvFindValue(pSection, pKey, pFile, value))
        snprintf(value, sizeof(value), "%s", pDefault != NULL ? pDefault : "");
    snprintf(pRetVal, pSize, "%s", value);
    return (int)strlen(pRetVal);
}

/* An optional sign, then "0x" and hex digits or decimal digits, up to the first other
   character. A missing or empty value gives pDefault. */
int GetPrivateProfileInt(const char *pSection, const char *pKey, int pDefault, const char *pFile)
{
    char value[MAX_LINE];
    const char *pText = value;
    int bNegative = 0;
    unsigned int nResult;

    if (!prvFindValue(pSection, pKey, pFile, value) || value[0] == '\0')
        return pDefault;

    if (*pText == '-' || *pText == '+')
        bNegative = (*pText++ == '-');

    if (pText[0] == '0' && (pText[1] == 'x' || pText[1] == 'X'))
        nResult = isxdigit((unsigned char)pText[2]) ? (unsigned int)strtoul(pText + 2, NULL, 16) : 0;
    else
        nResult = isdigit((unsigned char)pText[0]) ? (unsigned int)strtoul(pText, NULL, 10) : 0;

    return bNegative ? -(int)nResult : (int)nResult;
}
