/* Stand-in for lsm_WildEngineDLL.dll, the native W.I.L.D. engine that WildEngine wraps. Its data is
 * the same "score<TAB>phrase" list, best first, that HashEngine compiles. A query matches a whole
 * phrase, byte 26 standing for any run of characters. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

#define WILD_CARD 26

typedef struct { int score; int length; const char *text; } Phrase;
typedef struct { int count; Phrase *phrases; char *data; } PhraseList;

/* Keeps a copy of the data and points each phrase into it; lines without a tab are skipped. */
void *WildThingInitializeFromBytes(const char *bytes, int length)
{
    PhraseList *list = calloc(1, sizeof *list);
    char *line, *end;

    list->data = malloc(length + 1);
    memcpy(list->data, bytes, length);
    list->phrases = malloc((length / 2 + 1) * sizeof(Phrase));
    for (line = list->data, end = list->data + length; line < end; ) {
        char *eol = memchr(line, '\n', end - line), *tab, *text, *stop;
        if (!eol)
            eol = end;
        tab = memchr(line, '\t', eol - line);
        if (tab) {
            for (text = tab + 1; text < eol && *text == ' '; text++)
                ;
            for (stop = eol; stop > text && (stop[-1] == '\r' || stop[-1] == ' '); stop--)
                ;
            *tab = '\0';
            list->phrases[list->count].score = atoi(line);
            list->phrases[list->count].text = text;
            list->phrases[list->count].length = (int)(stop - text);
            list->count++;
        }
        line = eol + 1;
    }
    return list;
}

void *WildThingInitialize(const char *fileName)
{
    FILE *file = fopen(fileName, "rb");
    void *engine;
    char *bytes;
    long length;

    if (!file)
        return NULL;
    fseek(file, 0, SEEK_END);
    length = ftell(file);
    rewind(file);
    bytes = malloc(length + 1);
    length = (long)fread(bytes, 1, length, file);
    fclose(file);
    engine = WildThingInitializeFromBytes(bytes, (int)length);
    free(bytes);
    return engine;
}

int WildThingUnInitialize(void *handle)
{
    PhraseList *list = handle;

    if (!list)
        return 0;
    free(list->phrases);
    free(list->data);
    free(list);
    return 1;
}

static int matches(const char *wild, const char *wildEnd, const char *text, const char *textEnd)
{
    const char *star = NULL, *resume = NULL;

    while (text < textEnd) {
        if (wild < wildEnd && *wild == WILD_CARD) {
            star = ++wild;
            resume = text;
        } else if (wild < wildEnd && *wild == *text) {
            wild++;
            text++;
        } else if (star) {
            wild = star;
            text = ++resume;
        } else {
            return 0;
        }
    }
    while (wild < wildEnd && *wild == WILD_CARD)
        wild++;
    return wild == wildEnd;
}

/* The phrases that match, within [iScoreMin, iScoreMax] (-1: no bound), highest score first;
 * at most *cMaxMatches of them, and *cMaxMatches is set to the number returned. */
void *WildThingExtraction(const char *pbWild, uint32_t sizeWild, uint32_t *cMaxMatches,
                          int iScoreMin, int iScoreMax, void *handle)
{
    PhraseList *engine = handle, *result;
    int i, j;

    if (!engine)
        return NULL;
    result = calloc(1, sizeof *result);
    result->phrases = malloc((engine->count + 1) * sizeof(Phrase));
    for (i = 0; i < engine->count; i++) {
        Phrase *phrase = &engine->phrases[i];
        if ((iScoreMin != -1 && phrase->score < iScoreMin) || (iScoreMax != -1 && phrase->score > iScoreMax)
            || !matches(pbWild, pbWild + sizeWild, phrase->text, phrase->text + phrase->length))
            continue;
        for (j = result->count; j > 0 && result->phrases[j - 1].score < phrase->score; j--)
            result->phrases[j] = result->phrases[j - 1];
        result->phrases[j] = *phrase;
        result->count++;
    }
    if ((uint32_t)result->count > *cMaxMatches)
        result->count = (int)*cMaxMatches;
    *cMaxMatches = (uint32_t)result->count;
    return result;
}

void GetWildThingPhraseLengthAtIndex(void *phrases, int index, int *lenPhrase)
{
    *lenPhrase = ((PhraseList *)phrases)->phrases[index].length;
}

void GetWildThingPhraseAtIndex(void *phrases, int index, int *score, char *bytePhrase)
{
    Phrase *phrase = &((PhraseList *)phrases)->phrases[index];

    *score = phrase->score;
    memcpy(bytePhrase, phrase->text, phrase->length);
}

void WildThingExtractionDelete(void *phrases)
{
    free(((PhraseList *)phrases)->phrases);
    free(phrases);
}
