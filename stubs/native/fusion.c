/* Stand-in for the assembly cache of Windows' fusion.dll (see README, stubs/native), as Program
 * asks it whether an assembly is installed. CreateAssemblyCache hands out one IUnknown object whose
 * QueryAssemblyInfo reports whether NAME.dll is installed: found in the program's folder, which is
 * the folder of this library beside the program, or in Mono's GAC. Its vtable keeps the order of the
 * real IAssemblyCache up to QueryAssemblyInfo. */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>
#include <mono/metadata/assembly.h>

#define S_OK 0
#define E_NOINTERFACE ((int32_t)0x80004002)
#define E_NOTIMPL ((int32_t)0x80004001)
#define E_INVALIDARG ((int32_t)0x80070057)
#define HRESULT_FILE_NOT_FOUND ((int32_t)0x80070002)

typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } GUID;

static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xc0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IAssemblyCache = { 0xe707dcde, 0xd1cd, 0x11d2, { 0xba, 0xb9, 0x00, 0xc0, 0x4f, 0x8e, 0xce, 0xae } };

/* The layout of GacStuff.ASSEMBLY_INFO. */
typedef struct {
    uint32_t cbAssemblyInfo;
    uint32_t dwAssemblyFlags;
    uint64_t uliAssemblySizeInKB;
    uint16_t *pszCurrentAssemblyPathBuf;
    uint32_t cchBuf;
} ASSEMBLY_INFO;

typedef struct AssemblyCache AssemblyCache;

typedef struct {
    int32_t (*QueryInterface)(AssemblyCache *self, const GUID *iid, void **object);
    uint32_t (*AddRef)(AssemblyCache *self);
    uint32_t (*Release)(AssemblyCache *self);
    intptr_t (*UninstallAssembly)(AssemblyCache *self, uint32_t flags, const uint16_t *name, void *reference, uint32_t *disposition);
    intptr_t (*QueryAssemblyInfo)(AssemblyCache *self, uint32_t flags, const uint16_t *name, ASSEMBLY_INFO *info);
} AssemblyCacheVtbl;

struct AssemblyCache { const AssemblyCacheVtbl *vtbl; uint32_t references; };

static int32_t query_interface(AssemblyCache *self, const GUID *iid, void **object)
{
    if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) != 0 && memcmp(iid, &IID_IAssemblyCache, sizeof(GUID)) != 0) {
        *object = NULL;
        return E_NOINTERFACE;
    }
    *object = self;
    self->vtbl->AddRef(self);
    return S_OK;
}

/* The one cache object lives as long as the process, so the count is only kept. */
static uint32_t add_ref(AssemblyCache *self)
{
    return __atomic_add_fetch(&self->references, 1, __ATOMIC_SEQ_CST);
}

static uint32_t release(AssemblyCache *self)
{
    return __atomic_sub_fetch(&self->references, 1, __ATOMIC_SEQ_CST);
}

static intptr_t uninstall_assembly(AssemblyCache *self, uint32_t flags, const uint16_t *name, void *reference, uint32_t *disposition)
{
    return E_NOTIMPL;
}

static int is_file(const char *path)
{
    struct stat st;
    return stat(path, &st) == 0 && S_ISREG(st.st_mode);
}

/* NAME.dll in the folder of this library, or in a version folder of NAME in Mono's GAC. */
static int find_assembly(const char *name, char *path, size_t size)
{
    Dl_info self;
    if (dladdr((void *)find_assembly, &self) && self.dli_fname) {
        const char *slash = strrchr(self.dli_fname, '/');
        int folder = slash ? (int)(slash - self.dli_fname) : 1;
        snprintf(path, size, "%.*s/%s.dll", folder, slash ? self.dli_fname : ".", name);
        if (is_file(path))
            return 1;
    }
    char gac[4096];
    snprintf(gac, sizeof gac, "%s/mono/gac/%s", mono_assembly_getrootdir(), name);
    DIR *versions = opendir(gac);
    if (!versions)
        return 0;
    struct dirent *entry;
    int found = 0;
    while (!found && (entry = readdir(versions)) != NULL) {
        if (entry->d_name[0] == '.')
            continue;
        snprintf(path, size, "%s/%s/%s.dll", gac, entry->d_name, name);
        found = is_file(path);
    }
    closedir(versions);
    return found;
}

/* Writes a UTF-8 path as UTF-16 into a buffer of size characters; an empty one if it does not fit. */
static void to_utf16(const char *utf8, uint16_t *buffer, size_t size)
{
    const unsigned char *s = (const unsigned char *)utf8;
    size_t n = 0;
    while (*s) {
        uint32_t c = *s++;
        int more = c >= 0xf0 ? 3 : c >= 0xe0 ? 2 : c >= 0xc0 ? 1 : 0;
        c &= more ? 0x3f >> more : 0x7f;
        for (; more > 0 && (*s & 0xc0) == 0x80; more--)
            c = (c << 6) | (*s++ & 0x3f);
        if (n + (c > 0xffff ? 2 : 1) >= size) {
            buffer[0] = 0;
            return;
        }
        if (c > 0xffff) {
            buffer[n++] = (uint16_t)(0xd800 + ((c - 0x10000) >> 10));
            c = 0xdc00 + ((c - 0x10000) & 0x3ff);
        }
        buffer[n++] = (uint16_t)c;
    }
    buffer[n] = 0;
}

/* The name may be a display name ("NAME, Version=..."): only NAME is looked up. */
static intptr_t query_assembly_info(AssemblyCache *self, uint32_t flags, const uint16_t *name, ASSEMBLY_INFO *info)
{
    char simple[256], path[4096];
    size_t n = 0;
    if (!name)
        return E_INVALIDARG;
    for (; name[n] && name[n] != ','; n++) {
        if (n + 1 >= sizeof simple || name[n] > 0x7e || name[n] == '/')
            return HRESULT_FILE_NOT_FOUND;
        simple[n] = (char)name[n];
    }
    while (n > 0 && simple[n - 1] == ' ')
        n--;
    simple[n] = 0;
    if (n == 0 || !find_assembly(simple, path, sizeof path))
        return HRESULT_FILE_NOT_FOUND;
    if (info && info->pszCurrentAssemblyPathBuf)
        to_utf16(path, info->pszCurrentAssemblyPathBuf, info->cchBuf);
    return S_OK;
}

static const AssemblyCacheVtbl vtbl = { query_interface, add_ref, release, uninstall_assembly, query_assembly_info };
static AssemblyCache cache = { &vtbl, 0 };

intptr_t CreateAssemblyCache(AssemblyCache **ppAsmCache, uint32_t reserved)
{
    if (!ppAsmCache)
        return E_INVALIDARG;
    add_ref(&cache);
    *ppAsmCache = &cache;
    return S_OK;
}
