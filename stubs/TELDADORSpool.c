/* Stand-in for the TELDADOR spooler that FenneTix starts: the real spooler is another program
   that is not part of this project. This one only stays running until it is stopped, so that
   FenneTix finds a process named TELDADORSpool. It is native, not managed, because under Mono
   every managed program is listed as mono-sgen and would never be found by that name. */
#include <unistd.h>

int main(void)
{
    for (;;)
        pause();
}
