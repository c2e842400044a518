/*
 * Declares the Win32 structures and kernel32 entry points used to start an external process
 * through platform invoke. The structs mirror the native layouts field by field, so their field
 * order must not change. CreateProcess takes a STARTUPINFO by reference and fills a
 * PROCESS_INFORMATION with the new process and thread handles and their ids.
 */
using System;
using System.Runtime.InteropServices;

class NativeMethods
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SECURITY_ATTRIBUTES
    {
        public int length;
        public IntPtr lpSecurityDescriptor;
        public bool bInheritHandle;
    }

    /// <summary>
    /// C# structs default to sequential layout, so this one marshals in declared order even without
    /// the attribute. The caller sets cb to the struct's marshaled size before passing it to
    /// CreateProcess.
    /// </summary>
    public struct STARTUPINFO
    {
        public uint cb;
        public string lpReserved;
        public string lpDesktop;
        public string lpTitle;
        public uint dwX;
        public uint dwY;
        public uint dwXSize;
        public uint dwYSize;
        public uint dwXCountChars;
        public uint dwYCountChars;
        public uint dwFillAttribute;
        public uint dwFlags;
        public short wShowWindow;
        public short cbReserved2;
        public IntPtr lpReserved2;
        public IntPtr hStdInput;
        public IntPtr hStdOutput;
        public IntPtr hStdError;
    }
    public struct PROCESS_INFORMATION
    {
        public IntPtr hProcess;
        public IntPtr hThread;
        public uint dwProcessId;
        public uint dwThreadId;
    }
    /// <summary>
    /// No CharSet is given, so strings marshal as ANSI and the runtime binds to the ANSI variant of
    /// CreateProcess. The bool result is false on failure.
    /// </summary>
    [DllImport("kernel32.dll")]
    public static extern bool CreateProcess(
       string lpApplicationName,                // Имя исполняемого модуля
       string lpCommandLine,                    // Командная строка
       IntPtr lpProcessAttributes,              // Дескриптор, определяющий наследуемость процесса
       IntPtr lpThreadAttributes,               // Дескриптор, определяющий наследуемость потока
       bool bInheritHandles,                    // Флаг наследования
       uint dwCreationFlags,                    // Флаги, управляющие созданием
       IntPtr lpEnvironment,                    // Указатель на новый блок окружения
       string lpCurrentDirectory,               // Имя текущего каталога
       ref STARTUPINFO lpStartupInfo,   // Информация окна
       out PROCESS_INFORMATION lpProcessInformation);
    /// <summary>
    /// Declared without an access modifier, so it is private to this class. Its style argument is a
    /// window show command.
    /// </summary>
    [DllImport("kernel32")]
    extern static int WinExec(string appName, int style);
}
