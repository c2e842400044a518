/*
 * Backs the login form: Login and Password notify bindings on change, and LoginCommand runs
 * StartGame, which checks both and starts RF_Online.bin from the launcher's folder with them as
 * arguments. GameLang copies the game language from r3engine.ini in that folder into the
 * launcher's saved settings.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace RfLauncher.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        private string _login;
        private string _password;
        RelayCommand _loginCommand;
        string RootPath = System.Windows.Forms.Application.StartupPath;

        public string Login
        {
            get { return _login; }
            set
            {
                _login = value;
                RaisePropertyChanged("Login");
            }
        }
        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                RaisePropertyChanged("Password");
            }
        }
        /// <summary>
        /// Created on first read and then reused; with no can-execute delegate the command stays
        /// enabled, so the empty-field checks happen inside StartGame.
        /// </summary>
        public RelayCommand LoginCommand
        {
            get
            {
                return _loginCommand
                    ?? (_loginCommand = new RelayCommand(StartGame));
            }
        }

        /// <summary>
        /// Starts the game client with the login and password on its command line. RF_Online.bin
        /// is not a type that the shell starts, so it goes through CreateProcess.
        /// </summary>
        private void StartGame()
        {
            if (string.IsNullOrEmpty(Login))
            {
                MessageBox.Show(Properties.Resources.LoginNotSet, Properties.Resources.Error);
                return;
            }
            if (string.IsNullOrEmpty(Password))
            {
                MessageBox.Show(Properties.Resources.PasswordNotSet, Properties.Resources.Error);
                return;
            }
            NativeMethods.STARTUPINFO startupInfo = new NativeMethods.STARTUPINFO();
            // CreateProcess needs cb set to the structure's size before the call.
            startupInfo.cb = (uint)Marshal.SizeOf(startupInfo);
            NativeMethods.PROCESS_INFORMATION processInfo;
            // The command line begins with the program name, so the client sees login and password
            // as its first and second arguments; its working directory is the launcher's folder.
            NativeMethods.CreateProcess(RootPath + "\\RF_Online.bin", "RF_Online.bin " + Login + " " + Password,
                IntPtr.Zero, IntPtr.Zero, false, 0, IntPtr.Zero, RootPath, ref startupInfo, out processInfo);
        }

        /// <summary>
        /// Makes the game language in r3engine.ini the launcher's own language.
        /// </summary>
        public void GameLang()
        {
            IniFile ini = new IniFile(RootPath + "\\r3engine.ini");
            // Only an exact, case-sensitive "English" gives en-US; "english", any other language,
            // or a missing key or file (which read as the default "") all give ru-RU.
            Properties.Settings.Default.Language = ini.ReadString("Language", "Setup", 255) == "English" ? "en-US" : "ru-RU";
            Properties.Settings.Default.Save();
        }
    }
}
