/* Stand-in for the native logging library CLogs.dll / CLogs_64.dll, written for this project.
 * Implements the exports that Ralvero.Core.Syst.CLog calls (WriteLogs, WriteLogsEx, WriteLogsEx1,
 * WriteLogsEx2). Each call appends one tab-separated line to <folder>/<yyyy-mm-dd>.xlog, with the
 * columns of CLog.CT_COL_NAMES: key, date, time, ms, product, function, actor, computer, camera,
 * lane, module, event type, event type text, event code, event code text, free text.
 * The folder is the working directory given to WriteLogsEx1/WriteLogsEx2; WriteLogs and WriteLogsEx
 * write to the last one given (the current directory before any). Returns 1 when the line is
 * written, 0 otherwise. */
#include <pthread.h>
#include <stdio.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <sys/time.h>

static char work_dir[1024] = ".";
static long line_key = 0;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static const char *evt_type_text(int type)
{
	switch (type) {
	case 0: return "None";
	case 1: return "Error";
	case 2: return "Event";
	case 3: return "Alarm";
	case 4: return "Status";
	}
	return "";
}

/* Copies text with tabs and line breaks turned into spaces, so one call stays one line */
static void put_field(FILE *f, const char *text, int last)
{
	for (; text && *text; text++)
		fputc((*text == '\t' || *text == '\r' || *text == '\n') ? ' ' : *text, f);
	fputc(last ? '\n' : '\t', f);
}

static int write_line_locked(const char *dir, const char *version, const char *module, int camera, int lane,
		int evt_type, int evt_code, const char *evt_code_text, int function, const char *actor,
		const char *free_text)
{
	char path[1200], date[16], clock[16], computer[256] = "";
	struct timeval now;
	struct tm local;
	FILE *f;
	char *p;

	if (dir && *dir) {
		/* The callers build Windows paths: a backslash separates folders as on Windows */
		snprintf(work_dir, sizeof(work_dir), "%s", dir);
		for (p = work_dir; *p; p++)
			if (*p == '\\')
				*p = '/';
	}
	gettimeofday(&now, NULL);
	localtime_r(&now.tv_sec, &local);
	strftime(date, sizeof(date), "%Y-%m-%d", &local);
	strftime(clock, sizeof(clock), "%H:%M:%S", &local);
	gethostname(computer, sizeof(computer) - 1);

	snprintf(path, sizeof(path), "%s/%s.xlog", work_dir, date);
	f = fopen(path, "a");
	if (!f)
		return 0;
	fprintf(f, "%ld\t%s\t%s\t%03ld\t", ++line_key, date, clock,
		(long)(now.tv_usec / 1000));
	put_field(f, version, 0);
	fprintf(f, "%d\t", function);
	put_field(f, actor, 0);
	put_field(f, computer, 0);
	fprintf(f, "%d\t%d\t", camera, lane);
	put_field(f, module, 0);
	fprintf(f, "%d\t%s\t", evt_type, evt_type_text(evt_type));
	if (evt_code_text)
		fprintf(f, "\t");
	else
		fprintf(f, "%d\t", evt_code);
	put_field(f, evt_code_text, 0);
	put_field(f, free_text, 1);
	return fclose(f) == 0;
}

/* Calls come from several threads: one line at a time */
static int write_line(const char *dir, const char *version, const char *module, int camera, int lane,
		int evt_type, int evt_code, const char *evt_code_text, int function, const char *actor,
		const char *free_text)
{
	int written;

	pthread_mutex_lock(&lock);
	written = write_line_locked(dir, version, module, camera, lane, evt_type, evt_code, evt_code_text,
		function, actor, free_text);
	pthread_mutex_unlock(&lock);
	return written;
}

int WriteLogs(const char *module, int camera, int lane, int evt_type, int evt_code, int function,
		const char *actor, const char *free_text)
{
	return write_line(NULL, NULL, module, camera, lane, evt_type, evt_code, NULL, function, actor, free_text);
}

int WriteLogsEx(const char *module, int camera, int lane, int evt_type, const char *evt_code,
		int function, const char *actor, const char *free_text)
{
	return write_line(NULL, NULL, module, camera, lane, evt_type, 0, evt_code, function, actor, free_text);
}

int WriteLogsEx1(const char *dir, const char *module, int camera, int lane, int evt_type, int evt_code,
		int function, const char *actor, const char *free_text, const char *version)
{
	return write_line(dir, version, module, camera, lane, evt_type, evt_code, NULL, function, actor, free_text);
}

int WriteLogsEx2(const char *dir, const char *module, int camera, int lane, int evt_type,
		const char *evt_code, int function, const char *actor, const char *free_text, const char *version)
{
	return write_line(dir, version, module, camera, lane, evt_type, 0, evt_code, function, actor, free_text);
}
