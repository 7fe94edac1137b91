/* Stand-in for the Windows .exe files of EasyXviD's tools: a native program laid out as AudioHost.exe,
 * EasyXviD-RawEnc.exe, EasyXviD-DGIndex.exe, EasyXviD-VDub.exe and EasyXviD-MP4Box.exe, each with its .NET
 * program beside it under the same name ending in .dll. It runs "mono <that .dll> <its arguments>" as its
 * child, standard input, output and error passed through; the child dies with it, and it ends with the
 * child's exit code. Being native, its process carries the tool's name, where EasyXviD looks for it
 * (under Mono a .NET program's process is named "mono-sgen"). Build: gcc -o launcher launcher.c */
#include <limits.h>
#include <signal.h>
#include <string.h>
#include <sys/prctl.h>
#include <sys/wait.h>
#include <unistd.h>

int main(int argc, char **argv) {
  char dll[PATH_MAX];
  ssize_t n = readlink("/proc/self/exe", dll, sizeof dll - 1);
  if (n < 4) return 127;
  strcpy(dll + n - 4, ".dll");
  pid_t parent = getpid();
  pid_t pid = fork();
  if (pid == 0) {
    prctl(PR_SET_PDEATHSIG, SIGKILL);
    if (getppid() != parent) _exit(127);
    char *args[argc + 2];
    args[0] = "mono";
    args[1] = dll;
    for (int i = 1; i <= argc; i++) args[i + 1] = argv[i];
    execvp("mono", args);
    _exit(127);
  }
  int status;
  if (pid < 0 || waitpid(pid, &status, 0) != pid) return 127;
  return WIFEXITED(status) ? WEXITSTATUS(status) : 128 + WTERMSIG(status);
}
