/* Stand-in for cyrilioDLL.dll, the camera's capture button: a press is a file named
   "snapshot" in the working folder, reported once and then deleted. */
#include <unistd.h>

int IsSnapshot(void)
{
	return unlink("snapshot") == 0 ? 1 : 0;
}
