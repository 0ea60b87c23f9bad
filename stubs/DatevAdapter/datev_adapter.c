/*
 * Stand-in for the native DATEV adapter library, with DATEV's telephony behind it. Neither can be had
 * here. It exports what velteTix's DatevInterop imports. The DATEV user's actions are read from the
 * helper's standard input, one a line: "dial NUMBER" calls onDial with CalledNumber set, "drop CALLID"
 * calls onDropCall with that CallID. The four notifications refuse call data without a CallID and
 * accept the rest, logging each to standard error.
 */
#include <pthread.h>
#include <stdio.h>
#include <string.h>

typedef struct
{
    char *CallID;
    char *SyncID;
    int Direction;
    double Begin;
    double End;
    int CallState;
    char *Adressatenname;
    char *AdressatenId;
    char *DataSource;
    char *CalledNumber;
    char *Note;
} CallData;

typedef void (*CallDataCallback)(CallData *callData);

static CallDataCallback onDial;
static CallDataCallback onDropCall;
static pthread_t user;
static int started;

int DatevInit(CallDataCallback dial, CallDataCallback dropCall, int logLevel)
{
    onDial = dial;
    onDropCall = dropCall;
    fprintf(stderr, "DATEV: initialised, log level %d\n", logLevel);
    return 1;
}

static void *readUserActions(void *unused)
{
    char line[1024];
    while (fgets(line, sizeof line, stdin))
    {
        CallData callData;
        line[strcspn(line, "\r\n")] = 0;
        memset(&callData, 0, sizeof callData);
        if (strncmp(line, "dial ", 5) == 0)
        {
            callData.CalledNumber = line + 5;
            onDial(&callData);
            fprintf(stderr, "DATEV: dialled %s, call %s\n", callData.CalledNumber, callData.CallID ? callData.CallID : "(none)");
        }
        else if (strncmp(line, "drop ", 5) == 0)
        {
            callData.CallID = line + 5;
            onDropCall(&callData);
            fprintf(stderr, "DATEV: dropped call %s\n", callData.CallID);
        }
        else
        {
            fprintf(stderr, "DATEV: unknown action: %s\n", line);
        }
    }
    return NULL;
}

int DatevStart(void)
{
    started = pthread_create(&user, NULL, readUserActions, NULL) == 0;
    return started;
}

void DatevShutdown(void)
{
    if (started)
    {
        pthread_cancel(user);
        pthread_join(user, NULL);
        started = 0;
    }
    fprintf(stderr, "DATEV: shut down\n");
}

static int notify(const char *what, CallData *callData)
{
    if (callData->CallID == NULL || callData->CallID[0] == 0)
    {
        fprintf(stderr, "DATEV: %s refused, no CallID\n", what);
        return 0;
    }
    fprintf(stderr, "DATEV: %s, call %s, state %d\n", what, callData->CallID, callData->CallState);
    return 1;
}

int DatevNewCall(CallData *callData) { return notify("new call", callData); }
int DatevCallStateChanged(CallData *callData) { return notify("call state changed", callData); }
int DatevCallAdressatChanged(CallData *callData) { return notify("call adressat changed", callData); }
int DatevNewJournal(CallData *callData) { return notify("new journal", callData); }
