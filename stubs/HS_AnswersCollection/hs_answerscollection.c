/*
 * Stand-in for the HS receiver's vendor library, HS_AnswersCollection.dll.
 *
 * It exports the HX_* calls that Sytazo.Quiz.HS.HSQuizProvider makes through the P/Invoke
 * declarations of HS/AnswersCollection.Receiver.cs, with the C signatures those declarations imply
 * (strings are char*, a .NET bool is a 4-byte int, the callback is
 * void (*)(int iDevice, int msg, int param1, const char *param2)). Every call returns 0 for
 * success and a negative code below for misuse.
 *
 * No hardware is involved. One simulated receiver, named "HPSE2210_1", keeps the state a
 * real one keeps: initialised, plugged in, opened, the callback, the work mode and its
 * parameter, the round that runs (answer round via HX_SetWorkMode + HX_Start, sign-in via
 * HX_StartActiveAttence, assessment via HX_StartGrade), the whitelist, the student number
 * being handed out (HX_StartSetStudentID) and the handsets that carry a number
 * (card id -> student number). Whitelist and handset numbers live in the device and the
 * handsets, so they outlast HX_CloseDevice and HX_Release.
 *
 * Tests drive the "hardware" through the HXSim_* entry points: plug the receiver in or pull
 * it out (pulling it out while opened sends CallbackMsg.Pulledout = 3), register a handset
 * while numbers are being set, give a handset a number directly, press keys on a handset,
 * hold presses back to reach the callback together, and put everything back to its initial
 * state. A press during a round becomes a JSON array of one record in the fields of
 * AnswerModel, sent to the callback with param1 = 1 (param1 = the count for held records) and
 * the message kind of the round (AnswerData = 0, SignIn = 1, Assessment = 2). The callback runs
 * on the thread that made the HXSim_ call, before that call returns, and no lock is held
 * while it runs (the host calls HX_Stop, HX_CloseDevice and HX_Release from inside it on
 * unplug).
 */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* The declarations ask for stdcall; on x86-64 there is only one convention. */
#if defined(__i386__)
#define HXAPI __attribute__((stdcall))
#else
#define HXAPI
#endif

typedef void (HXAPI *HXCallback)(int iDevice, int msg, int param1, const char *param2);

/* Return codes. */
#define HX_OK                 0
#define HX_ERR_NOT_INIT      -1    /* HX_Init has not been called (or HX_Release has) */
#define HX_ERR_NO_DEVICE     -2    /* no receiver plugged in, or it was pulled out while open */
#define HX_ERR_NOT_OPENED    -3    /* HX_OpenDevice has not been called */
#define HX_ERR_BAD_DEVICE    -4    /* HX_OpenDevice with a name HX_EnumDevices did not give */
#define HX_ERR_BAD_ARG       -5    /* null or malformed argument, unknown work mode */
#define HX_ERR_NO_WORKMODE   -6    /* HX_Start before HX_SetWorkMode */
#define HX_ERR_BUSY          -7    /* another round or number setting is running */
#define HX_ERR_NOT_RUNNING   -8    /* nothing of that kind is running */
#define HX_ERR_FULL          -9    /* whitelist or handset table full */
#define HX_ERR_NOT_NUMBERED  -10   /* press from a handset that carries no student number */
#define HX_ERR_BAD_QUESTION  -11   /* press on a question the round does not have */
#define HX_ERR_NO_CALLBACK   -12   /* press during a round but no callback is registered */
#define HX_USER_NOT_LISTED   -9000 /* ReturnCode.USER_IN_WHITELIST: card not on the whitelist */
#define HX_USER_ADDED        -9002 /* ReturnCode.USER_ADDED: card already on the whitelist */

/* CallbackMsg */
#define MSG_ANSWER_DATA 0
#define MSG_SIGN_IN     1
#define MSG_ASSESSMENT  2
#define MSG_PULLED_OUT  3

/* BusinessMode */
#define MODE_MASK   0x03
#define MODE_SINGLE 0x01
#define MODE_MULTI  0x02
#define MODE_PAPER  0x03
#define TYPE_MASK   0xC0

#define DEVICE_NAME   "HPSE2210_1"
#define CARD_LEN      32
#define MAX_CARDS     512
#define MAX_SECTIONS  64
#define MAX_QUESTIONS 8023
#define MAX_PRESSES   2048

enum activity { IDLE, ANSWER_ROUND, SIGN_IN, GRADE, SET_NUMBERS };

struct handset { char card[CARD_LEN]; int number; };
struct press { char card[CARD_LEN]; int big; int small; };

static struct
{
    int initialised;
    int present;
    int opened;
    int lost;                   /* opened, then pulled out: unusable until closed or reopened */
    HXCallback callback;
    int mode_set;               /* work mode as last set by HX_SetWorkMode */
    int mode;
    int questions;              /* single or multi-question count */
    int sections;               /* paper: number of big questions and the small count of each */
    int section_size[MAX_SECTIONS];
    enum activity running;
    int run_mode;               /* snapshot of the work mode taken by HX_Start */
    int run_questions;
    int run_sections;
    int run_section_size[MAX_SECTIONS];
    int number_being_set;
    int whitelist_on;
    int whitelist_count;
    char whitelist[MAX_CARDS][CARD_LEN];
    int handset_count;
    struct handset handsets[MAX_CARDS];
    int press_count;            /* presses of the running round, for RepeatFlag */
    struct press presses[MAX_PRESSES];
    int holding;                /* HXSim_Hold: records held back to reach the callback together */
    int held_count;
    int held_msg;
    char held[8192];            /* "[{...},{...}" without the closing bracket */
} dev = { .present = 1 };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static int device_ready(void)
{
    if (!dev.initialised)
        return HX_ERR_NOT_INIT;
    if (!dev.opened)
        return HX_ERR_NOT_OPENED;
    if (dev.lost || !dev.present)
        return HX_ERR_NO_DEVICE;
    return HX_OK;
}

static int valid_card(const char *card)
{
    return card != NULL && card[0] != '\0' && strlen(card) < CARD_LEN;
}

static int find_card(char list[][CARD_LEN], int count, const char *card)
{
    for (int i = 0; i < count; i++)
        if (strcmp(list[i], card) == 0)
            return i;
    return -1;
}

static struct handset *find_handset(const char *card)
{
    for (int i = 0; i < dev.handset_count; i++)
        if (strcmp(dev.handsets[i].card, card) == 0)
            return &dev.handsets[i];
    return NULL;
}

static int set_handset_number(const char *card, int number)
{
    struct handset *h = find_handset(card);
    if (h == NULL)
    {
        if (dev.handset_count == MAX_CARDS)
            return HX_ERR_FULL;
        h = &dev.handsets[dev.handset_count++];
        strcpy(h->card, card);
    }
    h->number = number;
    return HX_OK;
}

/* Parses a whole decimal number; returns 0 when text is not one. */
static int parse_int(const char *text, const char **end, long *value)
{
    char *stop;
    if (text == NULL || *text < '0' || *text > '9')
        return 0;
    *value = strtol(text, &stop, 10);
    *end = stop;
    return 1;
}

/* Paper parameter "count:code,code,...", code = type << 6 | questions of that big question. */
static int parse_paper(const char *param, int *sections, int *sizes)
{
    const char *p;
    long count, code;
    if (!parse_int(param, &p, &count) || *p != ':' || count < 1 || count > MAX_SECTIONS)
        return 0;
    for (long i = 0; i < count; i++)
    {
        if (!parse_int(p + 1, &p, &code) || code < 0 || code > 255 || (code & 0x3F) == 0)
            return 0;
        if ((code & TYPE_MASK) == TYPE_MASK)    /* a paper has no quick-answer questions */
            return 0;
        sizes[i] = (int)(code & 0x3F);
        if (*p != (i + 1 < count ? ',' : '\0'))
            return 0;
    }
    *sections = (int)count;
    return 1;
}

static void reset_round(void)
{
    dev.running = IDLE;
    dev.press_count = 0;
}


/* Runs one of the *_locked helpers below under the lock and returns its code. */
#define RETURN_LOCKED(call) \
    do \
    { \
        pthread_mutex_lock(&lock); \
        int result_ = (call); \
        pthread_mutex_unlock(&lock); \
        return result_; \
    } while (0)

static int enum_devices_locked(char *devices)
{
    if (!dev.initialised)
        return HX_ERR_NOT_INIT;
    if (devices == NULL)
        return HX_ERR_BAD_ARG;
    if (!dev.present)
    {
        devices[0] = '\0';
        return 0;
    }
    strcpy(devices, DEVICE_NAME);
    return 1;
}

static int open_device_locked(const char *device)
{
    if (!dev.initialised)
        return HX_ERR_NOT_INIT;
    if (!dev.present)
        return HX_ERR_NO_DEVICE;
    if (device == NULL || strcmp(device, DEVICE_NAME) != 0)
        return HX_ERR_BAD_DEVICE;
    if (dev.lost)
        reset_round();
    dev.opened = 1;
    dev.lost = 0;
    return HX_OK;
}

static int set_callback_locked(HXCallback callback)
{
    if (!dev.initialised)
        return HX_ERR_NOT_INIT;
    dev.callback = callback;
    return HX_OK;
}

static int enable_whitelist_locked(int enable)
{
    int result = device_ready();
    if (result == HX_OK)
        dev.whitelist_on = enable != 0;
    return result;
}

static int add_to_whitelist_locked(const char *cardId)
{
    int result = device_ready();
    if (result != HX_OK)
        return result;
    if (!valid_card(cardId))
        return HX_ERR_BAD_ARG;
    if (find_card(dev.whitelist, dev.whitelist_count, cardId) >= 0)
        return HX_USER_ADDED;
    if (dev.whitelist_count == MAX_CARDS)
        return HX_ERR_FULL;
    strcpy(dev.whitelist[dev.whitelist_count++], cardId);
    return HX_OK;
}

static int set_work_mode_locked(int mode, const char *param)
{
    int sections = 0, sizes[MAX_SECTIONS] = { 0 };
    const char *end;
    long count = 1;
    int result = device_ready();
    if (result != HX_OK)
        return result;
    if ((mode & ~(MODE_MASK | TYPE_MASK)) != 0 || (mode & MODE_MASK) == 0)
        return HX_ERR_BAD_ARG;
    if ((mode & MODE_MASK) == MODE_PAPER)
    {
        if (!parse_paper(param, &sections, sizes))
            return HX_ERR_BAD_ARG;
    }
    else if (!parse_int(param, &end, &count) || *end != '\0' || count > MAX_QUESTIONS
             || ((mode & MODE_MASK) == MODE_MULTI && count < 1))
        return HX_ERR_BAD_ARG;
    dev.mode_set = 1;
    dev.mode = mode;
    dev.questions = (mode & MODE_MASK) == MODE_MULTI ? (int)count : 1;
    dev.sections = sections;
    memcpy(dev.section_size, sizes, sizeof sizes);
    return HX_OK;
}

static int start_locked(enum activity what)
{
    int result = device_ready();
    if (result != HX_OK)
        return result;
    if (dev.running != IDLE)
        return HX_ERR_BUSY;
    if (what == ANSWER_ROUND && !dev.mode_set)
        return HX_ERR_NO_WORKMODE;
    reset_round();
    dev.running = what;
    dev.run_mode = dev.mode;
    dev.run_questions = dev.questions;
    dev.run_sections = dev.sections;
    memcpy(dev.run_section_size, dev.section_size, sizeof dev.section_size);
    return HX_OK;
}

static int stop_locked(enum activity what)
{
    int result = device_ready();
    if (result != HX_OK)
        return result;
    if (dev.running != what)
        return HX_ERR_NOT_RUNNING;
    reset_round();
    return HX_OK;
}

static int start_set_student_id_locked(unsigned char studentID)
{
    int result = device_ready();
    if (result != HX_OK)
        return result;
    if (dev.running != IDLE && dev.running != SET_NUMBERS)
        return HX_ERR_BUSY;
    dev.running = SET_NUMBERS;
    dev.number_being_set = studentID;
    return HX_OK;
}

static int close_device_locked(void)
{
    if (!dev.initialised)
        return HX_ERR_NOT_INIT;
    if (!dev.opened)
        return HX_ERR_NOT_OPENED;
    dev.opened = 0;
    dev.lost = 0;
    reset_round();
    return HX_OK;
}

static int release_locked(void)
{
    if (!dev.initialised)
        return HX_ERR_NOT_INIT;
    dev.initialised = 0;
    dev.opened = 0;
    dev.lost = 0;
    dev.callback = NULL;
    dev.mode_set = 0;
    reset_round();
    return HX_OK;
}

/* --- The vendor API ------------------------------------------------------------------- */

/* Calling it again while initialised is harmless. */
HXAPI int HX_Init(void)
{
    RETURN_LOCKED((dev.initialised = 1, HX_OK));
}

/* Writes the names of the receivers plugged in, separated by ';', and returns their number. */
HXAPI int HX_EnumDevices(char *devices) { RETURN_LOCKED(enum_devices_locked(devices)); }

/* Opening an opened receiver again is harmless; after it was pulled out it reopens it. */
HXAPI int HX_OpenDevice(const char *device) { RETURN_LOCKED(open_device_locked(device)); }

/* One callback for the library; a null pointer unregisters it. */
HXAPI int HX_SetCallbackAddr(HXCallback callback) { RETURN_LOCKED(set_callback_locked(callback)); }

/* Sets the handsets' clocks to this machine's time: nothing to keep in a simulation. */
HXAPI int HX_UpdateTime(void) { RETURN_LOCKED(device_ready()); }

HXAPI int HX_EnableWhitelist(int enable) { RETURN_LOCKED(enable_whitelist_locked(enable)); }

HXAPI int HX_AddtoWhitelist(const char *cardId) { RETURN_LOCKED(add_to_whitelist_locked(cardId)); }

/*
 * mode: ModeSingle/ModeMulti/ModePaper in the low two bits, TypeMulti 0x40 / TypeJudge 0x80
 * (both = quick answer) on top. param: the question count "N" for single and multi-question
 * rounds, "count:code,..." for a paper. Takes effect at the next HX_Start, so it may be set
 * while a round runs.
 */
HXAPI int HX_SetWorkMode(int mode, const char *param) { RETURN_LOCKED(set_work_mode_locked(mode, param)); }

/* Each start fails while another round or number setting runs; each stop ends only its own. */
HXAPI int HX_Start(void) { RETURN_LOCKED(start_locked(ANSWER_ROUND)); }
HXAPI int HX_Stop(void) { RETURN_LOCKED(stop_locked(ANSWER_ROUND)); }
HXAPI int HX_StartActiveAttence(void) { RETURN_LOCKED(start_locked(SIGN_IN)); }
HXAPI int HX_StopActiveAttence(void) { RETURN_LOCKED(stop_locked(SIGN_IN)); }
HXAPI int HX_StartGrade(void) { RETURN_LOCKED(start_locked(GRADE)); }
HXAPI int HX_StopGrade(void) { RETURN_LOCKED(stop_locked(GRADE)); }

/* The next handset that registers gets studentID; calling it again changes the number. */
HXAPI int HX_StartSetStudentID(unsigned char studentID) { RETURN_LOCKED(start_set_student_id_locked(studentID)); }
HXAPI int HX_StopSetStudentID(void) { RETURN_LOCKED(stop_locked(SET_NUMBERS)); }

HXAPI int HX_CloseDevice(void) { RETURN_LOCKED(close_device_locked()); }

HXAPI int HX_Release(void) { RETURN_LOCKED(release_locked()); }

/* --- Simulation entry points for tests ------------------------------------------------ */

/* Back to the initial state: receiver plugged in, nothing initialised, no callback, empty
   whitelist, no numbered handsets. */
void HXSim_Reset(void)
{
    pthread_mutex_lock(&lock);
    memset(&dev, 0, sizeof dev);
    dev.present = 1;
    pthread_mutex_unlock(&lock);
}

/* Plugs the receiver in (present != 0) or pulls it out. Pulling it out while it is opened
   ends whatever runs and sends Pulledout to the callback. */
void HXSim_SetPresent(int present)
{
    HXCallback callback = NULL;
    pthread_mutex_lock(&lock);
    if (!present && dev.present && dev.initialised && dev.opened && !dev.lost)
    {
        dev.lost = 1;
        reset_round();
        callback = dev.callback;
    }
    dev.present = present != 0;
    pthread_mutex_unlock(&lock);
    if (callback != NULL)
        callback(0, MSG_PULLED_OUT, 0, DEVICE_NAME);
}

static int register_locked(const char *cardId)
{
    int result = device_ready();
    if (result != HX_OK)
        return result;
    if (!valid_card(cardId))
        return HX_ERR_BAD_ARG;
    if (dev.running != SET_NUMBERS)
        return HX_ERR_NOT_RUNNING;
    return set_handset_number(cardId, dev.number_being_set);
}

/* A handset registers while numbers are being set: it takes the number being set. */
int HXSim_Register(const char *cardId) { RETURN_LOCKED(register_locked(cardId)); }

/* A handset that already carries a student number (0-255), set up before the test. */
int HXSim_SetHandsetNumber(const char *cardId, int studentNumber)
{
    if (!valid_card(cardId) || studentNumber < 0 || studentNumber > 255)
        return HX_ERR_BAD_ARG;
    RETURN_LOCKED(set_handset_number(cardId, studentNumber));
}

/* Appends ,"name":"value" (no comma after '{') to the JSON text at *out, escaping what JSON
   requires; UTF-8 bytes pass through. The caller keeps texts short enough for the buffer. */
static void json_field(char **out, const char *name, const char *value)
{
    char *o = *out;
    o += sprintf(o, "%s\"%s\":\"", o[-1] == '{' ? "" : ",", name);
    for (const unsigned char *s = (const unsigned char *)value; *s != '\0'; s++)
    {
        if (*s == '"' || *s == '\\')
            o += sprintf(o, "\\%c", *s);
        else if (*s < 0x20)
            o += sprintf(o, "\\u%04x", *s);
        else
            *o++ = (char)*s;
    }
    *o++ = '"';
    *o = '\0';
    *out = o;
}

static int valid_question(int bigNum, int smallNum)
{
    if ((dev.run_mode & MODE_MASK) == MODE_PAPER)
        return bigNum >= 0 && bigNum < dev.run_sections && smallNum >= 0
               && smallNum < dev.run_section_size[bigNum];
    return bigNum == 0 && smallNum >= 0 && smallNum < dev.run_questions;
}

/* Checks a press, records it and writes its JSON; returns the callback message kind or an
   error code. */
static int press_locked(const char *cardId, const char *answer, int bigNum, int smallNum,
                        char *json, HXCallback *callback)
{
    char number[8], big[12], small[12], type[12];
    struct handset *h;
    int repeat = 0, needs_answer = dev.running == ANSWER_ROUND || dev.running == GRADE;
    int result = device_ready();
    if (result != HX_OK)
        return result;
    if (!valid_card(cardId) || (answer != NULL && strlen(answer) > 64))
        return HX_ERR_BAD_ARG;
    if (dev.running == IDLE || dev.running == SET_NUMBERS)
        return HX_ERR_NOT_RUNNING;
    if (dev.whitelist_on && find_card(dev.whitelist, dev.whitelist_count, cardId) < 0)
        return HX_USER_NOT_LISTED;
    if ((h = find_handset(cardId)) == NULL)
        return HX_ERR_NOT_NUMBERED;
    if (needs_answer && (answer == NULL || answer[0] == '\0'))
        return HX_ERR_BAD_ARG;
    if (dev.running != ANSWER_ROUND)
        bigNum = smallNum = 0;
    else if (!valid_question(bigNum, smallNum))
        return HX_ERR_BAD_QUESTION;
    if (dev.callback == NULL)
        return HX_ERR_NO_CALLBACK;

    for (int i = 0; i < dev.press_count && !repeat; i++)
        repeat = strcmp(dev.presses[i].card, cardId) == 0 && dev.presses[i].big == bigNum
                 && dev.presses[i].small == smallNum;
    if (!repeat && dev.press_count < MAX_PRESSES)
    {
        struct press *p = &dev.presses[dev.press_count++];
        strcpy(p->card, cardId);
        p->big = bigNum;
        p->small = smallNum;
    }
    snprintf(number, sizeof number, "%03d", h->number);
    snprintf(big, sizeof big, "%d", bigNum);
    snprintf(small, sizeof small, "%d", smallNum);
    snprintf(type, sizeof type, "%d", dev.run_mode);

    char *out = json + 2;
    strcpy(json, "[{");
    json_field(&out, "StudentID", number);
    json_field(&out, "CardID", cardId);
    if (dev.running == ANSWER_ROUND)
        json_field(&out, "Answer", answer);
    if (dev.running == GRADE)
        json_field(&out, "Grade", answer);
    json_field(&out, "BigNum", big);
    json_field(&out, "SmallNum", small);
    json_field(&out, "RepeatFlag", repeat ? "1" : "0");
    if (dev.running == ANSWER_ROUND)
        json_field(&out, "Type", type);
    json_field(&out, "Version", "1");
    json_field(&out, "Place", "");
    strcpy(out, "}]");

    *callback = dev.callback;
    return dev.running == SIGN_IN ? MSG_SIGN_IN : dev.running == GRADE ? MSG_ASSESSMENT
                                                                       : MSG_ANSWER_DATA;
}

/* Adds a press's record (json, an array of one) to the held records. */
static int hold_locked(int msg, const char *json)
{
    size_t length = strlen(json);
    if (strlen(dev.held) + length + 1 > sizeof dev.held)
        return HX_ERR_FULL;
    if (dev.held_count++ == 0)
        strcpy(dev.held, "[");
    else
        strcat(dev.held, ",");
    strncat(dev.held, json + 1, length - 2);
    dev.held_msg = msg;
    return HX_OK;
}

/*
 * A key press on handset cardId during a round. answer: the key(s) as the handset sends them
 * ("A", "ACD", "√"/"×" from a judge handset, the value of an assessment; ignored for
 * sign-in, may be NULL there). bigNum/smallNum: zero-based question numbers; 0 and 0 for a
 * single question, 0 and the question for a multi-question round, the big question and the
 * question inside it for a paper; ignored for sign-in and assessment. The record goes to the
 * callback as {"StudentID":"007","CardID":...,"Answer" (answer rounds) or "Grade"
 * (assessment),"BigNum","SmallNum","RepeatFlag" ("1" when this card already answered this
 * question in this round),"Type" (answer rounds: the work mode, decimal),"Version","Place"}.
 * Returns 0 when the record was delivered; a press from a card not on the whitelist while it
 * is on, from a handset without a number, on a question the round lacks, or when no round
 * runs, is not delivered.
 */
int HXSim_Press(const char *cardId, const char *answer, int bigNum, int smallNum)
{
    char json[1024];
    HXCallback callback = NULL;
    pthread_mutex_lock(&lock);
    int msg = press_locked(cardId, answer, bigNum, smallNum, json, &callback);
    if (msg >= 0 && dev.holding)
    {
        msg = hold_locked(msg, json);
        callback = NULL;
    }
    pthread_mutex_unlock(&lock);
    if (msg < 0)
        return msg;
    if (callback != NULL)
        callback(0, msg, 1, json);
    return HX_OK;
}

/*
 * While hold is on, delivered presses are held back; turning it off sends the held records to
 * the callback in one JSON array with param1 = their count, as the receiver does with records
 * that arrive together. Returns the number of records sent.
 */
int HXSim_Hold(int hold)
{
    char json[sizeof dev.held + 1];
    HXCallback callback;
    pthread_mutex_lock(&lock);
    int count = hold ? 0 : dev.held_count, msg = dev.held_msg;
    dev.holding = hold != 0;
    callback = dev.callback;
    strcpy(json, dev.held);
    if (!hold)
    {
        dev.held_count = 0;
        dev.held[0] = '\0';
    }
    pthread_mutex_unlock(&lock);
    if (count == 0 || callback == NULL)
        return 0;
    strcat(json, "]");
    callback(0, msg, count, json);
    return count;
}
