/* Stand-in for Windows kernel32's GetLocaleInfo, for Mono on Linux (mapped by MulDevice.dll.config).
 * Only LOCALE_SLIST (0x0C), the list separator of the current locale, is answered: ";" where the
 * locale's decimal mark is ",", otherwise ",". The buffer gets an 8-bit, NUL-terminated string, as
 * an ANSI StringBuilder argument expects. Returns the characters written, NUL included; 0 on failure. */
#define _GNU_SOURCE
#include <langinfo.h>
#include <locale.h>
#include <string.h>

#define LOCALE_SLIST 0x0C

int GetLocaleInfo(int locale, int lctype, char *data, int size)
{
    (void)locale;
    if (lctype != LOCALE_SLIST || data == NULL || size < 2)
        return 0;
    locale_t loc = newlocale(LC_NUMERIC_MASK, "", (locale_t)0);
    const char *decimal = loc ? nl_langinfo_l(RADIXCHAR, loc) : ".";
    data[0] = strcmp(decimal, ",") == 0 ? ';' : ',';
    data[1] = '\0';
    if (loc)
        freelocale(loc);
    return 2;
}
