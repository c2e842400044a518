// Stand-in for the game client RF_Online.bin: it shows the command line that the launcher
// started it with, so that the launcher can be tried without the game.
using System;
using System.Windows.Forms;

namespace RfOnline
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            MessageBox.Show(Environment.CommandLine, "RF_Online.bin");
        }
    }
}
