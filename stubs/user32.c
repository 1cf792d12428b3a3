/*
 * Stand-in for Windows' user32.dll MessageBox, so that NativeMessageBox runs on Linux.
 * It shows no window: it presses the default button, as a person pressing Enter would,
 * returns that button's value and writes one line to standard error.
 */
#include <stdio.h>

static const char *names[] = { "", "OK", "Cancel", "Abort", "Retry", "Ignore", "Yes", "No",
    "", "", "Try Again", "Continue" };

static const unsigned int buttons[7][4] = {
    { 1 },          /* OK */
    { 1, 2 },       /* OK, Cancel */
    { 3, 4, 5 },    /* Abort, Retry, Ignore */
    { 6, 7, 2 },    /* Yes, No, Cancel */
    { 6, 7 },       /* Yes, No */
    { 4, 2 },       /* Retry, Cancel */
    { 2, 10, 11 },  /* Cancel, Try Again, Continue */
};

unsigned int MessageBox(void *hWnd, const char *text, const char *caption, unsigned int type)
{
    unsigned int set = type & 0xF;
    unsigned int def = (type >> 8) & 3;
    unsigned int count = 0;

    (void)hWnd;
    if (set > 6)
        return 0;
    while (count < 4 && buttons[set][count] != 0)
        count++;
    if (def >= count)
        def = 0;

    fprintf(stderr, "[user32 stand-in] %s: %s [", caption ? caption : "", text ? text : "");
    for (unsigned int i = 0; i < count; i++)
        fprintf(stderr, "%s%s", i ? ", " : "", names[buttons[set][i]]);
    fprintf(stderr, "] pressed %s\n", names[buttons[set][def]]);
    return buttons[set][def];
}
