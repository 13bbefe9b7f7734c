/* Writes Paradox tables with pxlib from a plain-text description, for the tests.
 *
 * Usage: paradoxgen DESCRIPTION OUTDIR [key]
 *
 * The description holds one or more tables:
 *   table NAME [key=N]          a new table NAME.db; key=N also writes NAME.PX on the first N fields
 *   field NAME TYPE [SIZE]      TYPE: A alpha, S short, I long, N number, L logical, M memo
 *   a|b|c                       a record, one value per field; an empty value is left empty
 *   *N a|b|c                    N records, with each @ in the values replaced by the record's number
 * In a memo value, TEXT*N stands for TEXT written N times. Lines starting with # are comments.
 * Given a third argument, key, every table is written with a .PX on its first field. */
#include <paradox.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAXF 32

static pxdoc_t *doc;
static pxfield_t fields[MAXF];
static int nfields, keys, recsize;
static char tname[256], outdir[1024];

static void open_table(void)
{
    char path[1400];
    int i, memo = 0;
    doc = PX_new();
    snprintf(path, sizeof path, "%s/%s.db", outdir, tname);
    if (PX_create_file(doc, fields, nfields, path, keys ? pxfFileTypIndexDB : pxfFileTypNonIndexDB) < 0) {
        fprintf(stderr, "cannot create %s\n", path);
        exit(1);
    }
    PX_set_parameter(doc, "tablename", tname);
    PX_set_value(doc, "codepage", 1252);
    if (keys)
        PX_set_value(doc, "numprimkeys", keys);
    for (i = 0, recsize = 0; i < nfields; i++) {
        recsize += fields[i].px_flen;
        memo |= fields[i].px_ftype == pxfMemoBLOb;
    }
    if (memo) {
        snprintf(path, sizeof path, "%s/%s.MB", outdir, tname);
        PX_set_blob_file(doc, path);
    }
}

static void close_table(void)
{
    char path[1400];
    pxdoc_t *index;
    if (!doc)
        return;
    if (keys) {
        index = PX_new();
        snprintf(path, sizeof path, "%s/%s.PX", outdir, tname);
        if (PX_create_file(index, fields, keys, path, pxfFileTypPrimIndex) < 0 || PX_write_primary_index(doc, index) < 0) {
            fprintf(stderr, "cannot write %s\n", path);
            exit(1);
        }
        PX_close(index);
    }
    PX_close(doc);
    doc = NULL;
}

static void put_record(char *line)
{
    char *data = calloc(1, recsize), *value = line, *end, *text;
    int i, offset = 0, n;
    for (i = 0; i < nfields; i++) {
        end = value ? strchr(value, '|') : NULL;
        if (end)
            *end = 0;
        if (value && *value) {
            char *at = data + offset;
            int len = fields[i].px_flen;
            switch (fields[i].px_ftype) {
            case pxfAlpha: PX_put_data_alpha(doc, at, len, value); break;
            case pxfShort: PX_put_data_short(doc, at, len, (short)atoi(value)); break;
            case pxfLong: PX_put_data_long(doc, at, len, atoi(value)); break;
            case pxfNumber: PX_put_data_double(doc, at, len, atof(value)); break;
            case pxfLogical: PX_put_data_byte(doc, at, len, *value == 'T' || *value == '1'); break;
            case pxfMemoBLOb:
                text = strdup(value);
                if (strchr(value, '*')) {
                    *strchr(value, '*') = 0;
                    n = atoi(value + strlen(value) + 1);
                    text = malloc(strlen(value) * n + 1);
                    for (*text = 0; n > 0; n--)
                        strcat(text, value);
                }
                PX_put_data_blob(doc, at, len, text, strlen(text));
                break;
            }
        }
        offset += fields[i].px_flen;
        value = end ? end + 1 : NULL;
    }
    PX_put_record(doc, data);
    free(data);
}

int main(int argc, char **argv)
{
    char line[8192], *p;
    FILE *in;
    if (argc < 3 || !(in = fopen(argv[1], "r"))) {
        fprintf(stderr, "usage: paradoxgen DESCRIPTION OUTDIR [key]\n");
        return 2;
    }
    strncpy(outdir, argv[2], sizeof outdir - 1);
    PX_boot();
    while (fgets(line, sizeof line, in)) {
        line[strcspn(line, "\r\n")] = 0;
        if (!*line || *line == '#')
            continue;
        if (!strncmp(line, "table ", 6)) {
            close_table();
            nfields = keys = 0;
            sscanf(line + 6, "%255s", tname);
            if ((p = strstr(line, "key=")))
                keys = atoi(p + 4);
        } else if (!strncmp(line, "field ", 6)) {
            char name[64], type = 0;
            int size = 0;
            sscanf(line + 6, "%63s %c %d", name, &type, &size);
            fields[nfields].px_fname = strdup(name);
            fields[nfields].px_fdc = 0;
            switch (type) {
            case 'A': fields[nfields].px_ftype = pxfAlpha; break;
            case 'S': fields[nfields].px_ftype = pxfShort; size = 2; break;
            case 'I': fields[nfields].px_ftype = pxfLong; size = 4; break;
            case 'N': fields[nfields].px_ftype = pxfNumber; size = 8; break;
            case 'L': fields[nfields].px_ftype = pxfLogical; size = 1; break;
            case 'M': fields[nfields].px_ftype = pxfMemoBLOb; break;
            }
            fields[nfields++].px_flen = size;
        } else {
            int i, count = 1;
            if (!doc) {
                keys = argc > 3 ? 1 : keys;
                open_table();
            }
            if (*line == '*')
                count = (int)strtol(line + 1, &p, 10);
            for (i = 1; i <= count; i++) {
                char record[8192], *at, *to = record;
                for (at = count > 1 ? p + 1 : line; *at; at++)
                    to += *at == '@' ? sprintf(to, "%d", i) : (*to = *at, 1);
                *to = 0;
                put_record(record);
            }
        }
    }
    close_table();
    return 0;
}
