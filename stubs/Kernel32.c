/* Stand-in for the Windows library Kernel32 under Mono: only CloseHandle, which Rule_Mail.Dispose calls; it has no handle to close. */
int CloseHandle(void *handle)
{
	return 1;
}
