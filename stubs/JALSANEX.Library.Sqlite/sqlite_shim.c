/* Stand-in for the native JALSANEX.Library.Sqlite library that SQLite calls through P/Invoke.
   Written from the C# side's calls, over the system's libsqlite3. Handles are 32-bit numbers in a
   thread-safe table, since the C# side keeps them in UInt32. Rows come back as text: columns joined
   by U+001F, rows by U+001E, SQL NULL as the text NULL; a failed step answers "Error". */
#include <sqlite3.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define MAX_HANDLES 65536
#define COLUMN_SEPARATOR "\x1F"
#define ROW_SEPARATOR "\x1E"

static void *handles[MAX_HANDLES];
static pthread_mutex_t table_lock = PTHREAD_MUTEX_INITIALIZER;

static uint32_t add_handle(void *p)
{
    uint32_t h = 0;
    pthread_mutex_lock(&table_lock);
    for (uint32_t i = 1; i < MAX_HANDLES; i++)
        if (!handles[i]) { handles[i] = p; h = i; break; }
    pthread_mutex_unlock(&table_lock);
    return h;
}

static void *get_handle(uint32_t h)
{
    void *p = NULL;
    if (h == 0 || h >= MAX_HANDLES) return NULL;
    pthread_mutex_lock(&table_lock);
    p = handles[h];
    pthread_mutex_unlock(&table_lock);
    return p;
}

static void *take_handle(uint32_t h)
{
    void *p = NULL;
    if (h == 0 || h >= MAX_HANDLES) return NULL;
    pthread_mutex_lock(&table_lock);
    p = handles[h];
    handles[h] = NULL;
    pthread_mutex_unlock(&table_lock);
    return p;
}

typedef struct { char *data; size_t len, cap; } buffer;

static void append(buffer *b, const char *s)
{
    size_t n = strlen(s);
    if (b->len + n + 1 > b->cap) {
        b->cap = (b->len + n + 1) * 2;
        b->data = realloc(b->data, b->cap);
    }
    memcpy(b->data + b->len, s, n + 1);
    b->len += n;
}

static char *copy_text(const char *s)
{
    char *r = malloc(strlen(s) + 1);
    strcpy(r, s);
    return r;
}

static void append_row(buffer *b, sqlite3_stmt *stmt)
{
    int count = sqlite3_column_count(stmt);
    for (int i = 0; i < count; i++) {
        const unsigned char *value = sqlite3_column_text(stmt, i);
        if (i > 0) append(b, COLUMN_SEPARATOR);
        append(b, value ? (const char *)value : "NULL");
    }
}

uint32_t OpenDatabase(const char *filename)
{
    sqlite3 *db = NULL;
    if (sqlite3_open(filename, &db) != SQLITE_OK) {
        sqlite3_close(db);
        return 0;
    }
    sqlite3_busy_timeout(db, 10000);
    uint32_t h = add_handle(db);
    if (!h) sqlite3_close(db);
    return h;
}

void CloseDatabase(uint32_t dbhandle)
{
    sqlite3 *db = take_handle(dbhandle);
    if (db) sqlite3_close_v2(db);
}

uint32_t PrepareStatement(uint32_t dbhandle, const char *query)
{
    sqlite3 *db = get_handle(dbhandle);
    sqlite3_stmt *stmt = NULL;
    if (!db || sqlite3_prepare_v2(db, query, -1, &stmt, NULL) != SQLITE_OK || !stmt) {
        sqlite3_finalize(stmt);
        return 0;
    }
    uint32_t h = add_handle(stmt);
    if (!h) sqlite3_finalize(stmt);
    return h;
}

int32_t ColumnCount(uint32_t statementhandle)
{
    sqlite3_stmt *stmt = get_handle(statementhandle);
    return stmt ? sqlite3_column_count(stmt) : 0;
}

const char *ColumnName(uint32_t statementhandle, int32_t column)
{
    sqlite3_stmt *stmt = get_handle(statementhandle);
    const char *name = stmt ? sqlite3_column_name(stmt, column) : NULL;
    return name ? name : "";
}

char *NextRow(uint32_t statementhandle)
{
    sqlite3_stmt *stmt = get_handle(statementhandle);
    if (!stmt) return copy_text("Error");
    int rc = sqlite3_step(stmt);
    if (rc == SQLITE_ROW) {
        buffer b = { 0 };
        append(&b, "");
        append_row(&b, stmt);
        return b.data;
    }
    take_handle(statementhandle);
    sqlite3_finalize(stmt);
    return copy_text(rc == SQLITE_DONE ? "" : "Error");
}

char *AllRows(uint32_t statementhandle)
{
    sqlite3_stmt *stmt = take_handle(statementhandle);
    buffer b = { 0 };
    append(&b, "");
    if (!stmt) return b.data;
    int rows = 0;
    while (sqlite3_step(stmt) == SQLITE_ROW) {
        if (rows++ > 0) append(&b, ROW_SEPARATOR);
        append_row(&b, stmt);
    }
    sqlite3_finalize(stmt);
    return b.data;
}

uint32_t LastRowId(uint32_t dbhandle)
{
    sqlite3 *db = get_handle(dbhandle);
    return db ? (uint32_t)sqlite3_last_insert_rowid(db) : 0;
}

int FreeRowData(char *rowdata)
{
    free(rowdata);
    return 1;
}
