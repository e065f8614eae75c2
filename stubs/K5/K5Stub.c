/*
 * Stand-in for the native IEC engine libraries K5Cmp.dll and K5XREF.DLL, which can't be had here.
 * It gives the two entry points the jobs reach through the declarations in
 * ClassList/src/K5/Cmp.cs (K5.Cmp.CleanProject, K5.Cmp.FindUsedVar); no other export of those
 * libraries is provided.
 *
 * ClassList/ClassList.csproj builds it beside ClassList.dll under the names Mono probes for the
 * DllImport names:
 *     cc -shared -fPIC -o libK5Cmp.so K5Stub.c && cp libK5Cmp.so libK5XREF.DLL.so
 * (Mono drops a lower-case ".dll" when it probes, so K5Cmp.dll finds libK5Cmp.so; "K5XREF.DLL"
 * keeps its upper-case suffix and finds libK5XREF.DLL.so.)
 */

/* K5CmpCleanProject: the engine deletes its build output from an IEC project folder. Without an
 * engine no build output is ever made, so there is nothing to delete. */
void K5CmpCleanProject(const char *szProjectPath)
{
    (void)szProjectPath;
}

/* K5XRef_FindInFiles: the engine counts the uses of a variable in the compiled IEC programs of a
 * project. Without an engine no program has been compiled, so no use is found (0). */
unsigned int K5XRef_FindInFiles(const char *szProjectPath, const char *szTagName, void *hwndOutputListbox,
                                void *fOutputFile, int dwFlags, int dwData)
{
    (void)szProjectPath; (void)szTagName; (void)hwndOutputListbox;
    (void)fOutputFile; (void)dwFlags; (void)dwData;
    return 0;
}
