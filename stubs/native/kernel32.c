/* Stand-in for the named-pipe calls of Windows' kernel32.dll that PipeSecureServer makes.
 * A pipe \\.\pipe\NAME is the Unix socket /tmp/CoreFxPipe_NAME, where Mono's System.IO.Pipes
 * clients look for it. CreateNamedPipe hands back a descriptor that Mono opened itself (Mono's
 * FileStream takes no other), and ConnectNamedPipe puts the accepted connection onto it. */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <pthread.h>
#include <sys/socket.h>
#include <sys/un.h>
#include <mono/metadata/appdomain.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>

#define MAX_PIPES 64

static struct { char name[108]; int listener; } pipes[MAX_PIPES];
static struct { int fd; int listener; } instances[1024];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int last_error;

static int listener_for(const char *pipe_name)
{
    const char *slash = strrchr(pipe_name, '\\');
    const char *name = slash ? slash + 1 : pipe_name;
    for (int i = 0; i < MAX_PIPES; i++)
        if (pipes[i].listener > 0 && strcmp(pipes[i].name, name) == 0)
            return pipes[i].listener;
    struct sockaddr_un addr = { .sun_family = AF_UNIX };
    snprintf(addr.sun_path, sizeof addr.sun_path, "/tmp/CoreFxPipe_%s", name);
    int s = socket(AF_UNIX, SOCK_STREAM, 0);
    if (s < 0)
        return -1;
    unlink(addr.sun_path);
    if (bind(s, (struct sockaddr *)&addr, sizeof addr) < 0 || listen(s, 16) < 0) {
        last_error = errno;
        close(s);
        return -1;
    }
    for (int i = 0; i < MAX_PIPES; i++)
        if (pipes[i].listener <= 0) {
            snprintf(pipes[i].name, sizeof pipes[i].name, "%s", name);
            pipes[i].listener = s;
            break;
        }
    return s;
}

static void suppress_finalize(MonoObject *obj)
{
    MonoClass *gc = mono_class_from_name(mono_get_corlib(), "System", "GC");
    void *args[1] = { obj };
    mono_runtime_invoke(mono_class_get_method_from_name(gc, "SuppressFinalize", 1), NULL, args, NULL);
}

static MonoObject *get_property(MonoObject *obj, const char *name)
{
    MonoProperty *property = mono_class_get_property_from_name(mono_object_get_class(obj), name);
    MonoObject *exc = NULL;
    MonoObject *value = mono_runtime_invoke(mono_property_get_get_method(property), obj, NULL, &exc);
    return exc ? NULL : value;
}

/* Opens /dev/null through File.Open and returns its descriptor. The stream is kept alive and
 * never finalized, so only the pipe's own handle closes the descriptor. */
static intptr_t mono_descriptor(void)
{
    MonoImage *corlib = mono_get_corlib();
    MonoClass *file = mono_class_from_name(corlib, "System.IO", "File");
    MonoMethod *open = mono_class_get_method_from_name(file, "Open", 4);
    int mode = 3 /* Open */, access = 3 /* ReadWrite */, share = 3 /* ReadWrite */;
    void *args[4] = { mono_string_new(mono_domain_get(), "/dev/null"), &mode, &access, &share };
    MonoObject *exc = NULL;
    MonoObject *stream = mono_runtime_invoke(open, NULL, args, &exc);
    if (exc || !stream)
        return -1;
    mono_gchandle_new(stream, 0);
    suppress_finalize(stream);
    MonoObject *safe = get_property(stream, "SafeFileHandle");
    if (safe)
        suppress_finalize(safe);
    MonoObject *boxed = get_property(stream, "Handle");
    return boxed ? *(intptr_t *)mono_object_unbox(boxed) : -1;
}

intptr_t CreateNamedPipe(const char *pipe_name, uint32_t open_mode, uint32_t pipe_mode, uint32_t max_instances,
                         uint32_t out_size, uint32_t in_size, uint32_t timeout, void *security)
{
    pthread_mutex_lock(&lock);
    int listener = listener_for(pipe_name);
    intptr_t fd = listener < 0 ? -1 : mono_descriptor();
    if (fd >= 0 && fd < 1024) {
        instances[fd].fd = (int)fd;
        instances[fd].listener = listener;
    }
    pthread_mutex_unlock(&lock);
    return fd;
}

int ConnectNamedPipe(intptr_t fd, void *overlapped)
{
    if (fd < 0 || fd >= 1024 || instances[fd].fd != fd)
        return 0;
    int conn = accept(instances[fd].listener, NULL, NULL);
    if (conn < 0) {
        last_error = errno;
        return 0;
    }
    dup2(conn, (int)fd);
    close(conn);
    return 1;
}

int DisconnectNamedPipe(intptr_t fd)
{
    return shutdown((int)fd, SHUT_RDWR) == 0;
}

int FlushFileBuffers(intptr_t fd)
{
    return 1;
}

int GetLastError(void)
{
    return last_error;
}
