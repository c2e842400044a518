/*
 * Main launcher window. On construction it reads the launcher's file version, writes the embedded
 * en-US resource assembly if it is missing, applies the saved UI language and deletes a leftover
 * Update.zip. It then refuses to start if another instance holds the named mutex or a required DLL
 * or binary is absent. On a first run it seeds screen defaults into r3engine.ini, creates any
 * missing config files from embedded resources, and then builds the UI with a MainViewModel. Once
 * the content has rendered, the nested AppForm1 runs the launcher and patch update checks; load
 * and key handlers drive the background image, music and login.
 */
using MahApps.Metro.Controls;
using RfLauncher.ViewModel;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Threading;

namespace RfLauncher
{
    public partial class MainWindow : MetroWindow
    { 
        /// <summary>
        /// Holds the owning mutex for the life of the process, so the name stays claimed until the
        /// launcher exits.
        /// </summary>
        private static Mutex InstanceCheckMutex;

        /// <summary>
        /// Directory of the executable; every config, resource and dependency path below is built
        /// from it with a backslash separator.
        /// </summary>
        private string RootPath = System.Windows.Forms.Application.StartupPath;

        /// <summary>
        /// Raw FileVersion string of the launcher executable; ClientUpdates overwrites it with the
        /// local patch version when that check succeeds.
        /// </summary>
        public String versionLbl { get; private set; }

        public MainWindow()
        {
            //Get version
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(RootPath + "\\GarreZa.exe");
            versionLbl = version.FileVersion;

            if (!File.Exists(RootPath + "\\en-US\\GarreZa.resources.dll"))
            {
                if (!Directory.Exists(RootPath + "\\en-US"))
                    Directory.CreateDirectory(RootPath + "\\en-US");

                // The resources DLL must exist before the UI culture is switched below, so
                // localized strings can resolve when the language is English.
                File.WriteAllBytes(RootPath + "\\en-US\\GarreZa.resources.dll", Properties.Resources.RF_Ultra_resources_en_us);
            }

            // Set before InitializeComponent and before any message box below, so both the XAML
            // and the resource strings use the saved language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Properties.Settings.Default.Language);

            if (File.Exists(RootPath + "\\Update.zip"))
                File.Delete(RootPath + "\\Update.zip");

            // Each failed check shows an error, asks WPF to shut down and returns early, so
            // InitializeComponent and the view model are never created for that window.
            if (!InstanceCheck())
            {
                System.Windows.MessageBox.Show(Properties.Resources.TheLauncherIsAlreadyRunning, Properties.Resources.Error);
                System.Windows.Application.Current.Shutdown();
                return;
            }

            if (!File.Exists(RootPath + "\\GalaSoft.MvvmLight.dll"))
            {
                System.Windows.MessageBox.Show(Properties.Resources.GalaSoftMvvmLightWPF4dllFileNotFound, Properties.Resources.Error);
                System.Windows.Application.Current.Shutdown();
                return;
            }

            if (!File.Exists(RootPath + "\\GalaSoft.MvvmLight.Extras.dll"))
            {
                System.Windows.MessageBox.Show(Properties.Resources.GalaSoftMvvmLightExtrasWPF4dllFileNotFound, Properties.Resources.Error);
                System.Windows.Application.Current.Shutdown();
                return;
            }

            if (!File.Exists(RootPath + "\\MahApps.Metro.dll"))
            {
                System.Windows.MessageBox.Show(Properties.Resources.MahAppsMetroDllFileNotFound, Properties.Resources.Error);
                System.Windows.Application.Current.Shutdown();
                return;
            }

            if (!File.Exists(RootPath + "\\HtmlAgilityPack.dll"))
            {
                System.Windows.MessageBox.Show(Properties.Resources.HtmlAgilityPackDllFileNotFound, Properties.Resources.Error);
                System.Windows.Application.Current.Shutdown();
                return;
            }

            if (!File.Exists(RootPath + "\\RF_Online.bin"))
            {
                System.Windows.MessageBox.Show(Properties.Resources.RFOnlineBinFileNotFound, Properties.Resources.Error);
                System.Windows.Application.Current.Shutdown();
                return;
            }

            //Save launcher first settings
            if (File.Exists(RootPath + "\\r3engine.ini"))
            {
                // The first-run block only runs when r3engine.ini already exists; if it is
                // missing, it is created from the embedded default further down and this block is
                // skipped on that run.
                IniFile settings = new IniFile(RootPath + "\\r3engine.ini");
                IniFile ini = new IniFile(RootPath + "\\launcher.ini");

                string firstSettingDone = Convert.ToString(1);
                // Read before the defaults below are written, so a missing key yields an empty
                // string, which differs from "1" and counts as first run.
                string firstSetting = ini.ReadString("FirstSetting", "Launcher", 255, "");

                if (!ini.KeyExists("FirstSetting", "Launcher"))
                    ini.Write("FirstSetting", Convert.ToString(0), "Launcher");

                if (!ini.KeyExists("SoundOff", "Launcher"))
                    ini.Write("SoundOff", Convert.ToString(0), "Launcher");

                // Any value other than "1" (for example "", or the "0" written just above) resets
                // resolution to 800x600 and gamma to 0.80.
                if (firstSetting != firstSettingDone)
                {
                    settings.Write("ScreenXSize", Convert.ToString(800), "RenderState");
                    settings.Write("ScreenYSize", Convert.ToString(600), "RenderState");
                    settings.Write("Gamma", "0.80", "RenderState");
                    settings.Write("BboShasi", Convert.ToString(0), "RenderState");
                }
                    
                // Marks first setup as done so later starts keep the user's render settings.
                if (ini.KeyExists("FirstSetting", "Launcher") && firstSetting != firstSettingDone)
                    ini.Write("FirstSetting", Convert.ToString(1), "Launcher");
            }
            //Generate files
            if (!File.Exists(RootPath + "\\r3engine.ini"))
                File.WriteAllText(RootPath + "\\r3engine.ini", Properties.Resources.r3engine);
            if (!File.Exists(RootPath + "\\launcher.ini"))
                File.WriteAllText(RootPath + "\\launcher.ini", Properties.Resources.launcher);
            if (!File.Exists(RootPath + "\\UpdateFilesCheck.xml"))
                File.WriteAllText(RootPath + "\\UpdateFilesCheck.xml", Properties.Resources.UpdateFilesCheck);

            // Runs only after every file check and the config generation, so the view model can
            // read the ini files it depends on.
            InitializeComponent();
            this.DataContext = new MainViewModel();
        }

        private static bool InstanceCheck()
        {
            bool createdNew;
            // Requests initial ownership of a system-wide named mutex; createdNew is true only for
            // the first process that creates it.
            Mutex mutex = new Mutex(true, "GarreZa", out createdNew);
            if (createdNew)
            {
                InstanceCheckMutex = mutex;
            }
            else
            {
                // A later instance releases its handle at once and reports false, so the
                // constructor shuts it down.
                mutex.Dispose();
            }
            return createdNew;
        }

        /// <summary>
        /// Compares the patch version from the update server with the local PatchVersion.xml and
        /// starts Updater.exe when the local one is lower. Both versions default to 1.0; any
        /// failure in loading, parsing or starting the updater is swallowed, so versionLbl then
        /// keeps its earlier value.
        /// </summary>
        private void ClientUpdates()
        {
            Version Version_patch_server = new Version(1, 0);
            Version Version_patch_local = new Version(1, 0);

            try
            {
                //Server
                XmlDocument serverXml = new XmlDocument();
                serverXml.Load("https://updates.example/Update/PatchVersion.xml");
                //Local
                XmlDocument localXml = new XmlDocument();
                localXml.Load(RootPath + "\\PatchVersion.xml");

                Version_patch_server = new Version(serverXml.GetElementsByTagName("version")[0].InnerText);
                Version_patch_local = new Version(localXml.GetElementsByTagName("version")[0].InnerText);

                //Local Patch
                versionLbl = Version_patch_local.ToString();

                // System.Version compares component by component, so 1.2 < 1.10 here even though
                // the strings compare the other way.
                if (Version_patch_local < Version_patch_server)
                    Process.Start(RootPath + "\\Updater.exe");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Opens the settings dialog modally; this window waits until it closes.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            var form = new Settings();
            form.ShowDialog();
        }

        private void MetroWindow_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Next's upper bound is exclusive: track is 1 to 4 and background is 1 or 2, matching
            // the cases below.
            Random rand = new Random();
            int track = rand.Next(1, 5);
            int background = rand.Next(1, 3);

            IniFile ini = new IniFile(RootPath + "\\launcher.ini");
            string soundOff = ini.ReadString("SoundOff", "Launcher", 255, "");

            switch (background)
            {
                case 1:
                    image1.Source = new BitmapImage(
                    new Uri("/GarreZa.png", UriKind.Relative));
                    break;
                case 2:
                    image1.Source = new BitmapImage(
                    new Uri("/GarreZa2.png", UriKind.Relative));
                    break;
            }


            // Music plays only when SoundOff is exactly "0"; a missing key reads as "" and stays
            // silent.
            if (soundOff == Convert.ToString(0))
            {
                switch (track)
                {
                    case 1:
                        // A missing track file is skipped silently, leaving the launcher without
                        // music for this run.
                        if (File.Exists(RootPath + "\\Snd\\legend.mp3"))
                        {
                            Media.Player.GetPlayer().Open("Snd\\legend.mp3");
                            Media.Player.GetPlayer().Play(true);
                        }
                        break;
                    case 2:
                        if (File.Exists(RootPath + "\\Snd\\legend2.mp3"))
                        {
                            Media.Player.GetPlayer().Open("Snd\\legend2.mp3");
                            Media.Player.GetPlayer().Play(true);
                        }
                        break;
                    case 3:
                        if (File.Exists(RootPath + "\\Snd\\legend3.mp3"))
                        {
                            Media.Player.GetPlayer().Open("Snd\\legend3.mp3");
                            Media.Player.GetPlayer().Play(true);
                        }
                        break;
                    case 4:
                        if (File.Exists(RootPath + "\\Snd\\legend4.mp3"))
                        {
                            Media.Player.GetPlayer().Open("Snd\\legend4.mp3");
                            Media.Player.GetPlayer().Play(true);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Escape pauses the shared player, Q resumes looping playback, and Enter runs the same
        /// login command the view model exposes to the UI.
        /// </summary>
        private void MetroWindow_KeyDown_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Media.Player.GetPlayer().Pause();
            }
            if (e.Key == Key.Q)
            {
                Media.Player.GetPlayer().Play(true);
            }
            if (e.Key == Key.Return)
            {

                MainViewModel model = ((MainViewModel)this.DataContext);
                model.LoginCommand.Execute(null);
            }
        }

        private void button_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hidden WinForms form whose constructor does all the update work: the launcher
        /// self-update, recording the launcher version, the patch check that may hand off to
        /// Updater.exe, and storing the UI language.
        /// </summary>
        public class AppForm1 : Form
        {
            public AppForm1()
            {
                // Create a Form.
                this.Size = new System.Drawing.Size(100, 100);
                this.Text = "AppForm1";




                string RootPath = System.Windows.Forms.Application.StartupPath;

                IniFile ini = new IniFile(RootPath + "\\launcher.ini");

                //Launcher Updates
                try
                {
                    // A WebException from the launcher version check is caught here so the patch
                    // check still runs; other exceptions propagate out of the constructor.
                    LauncherUpdates();
                }
                catch (WebException)
                {
                    // The patch check below fails the same way and says so.
                }

                //Check Launcher Version from Config File
                string configVersion = ini.ReadInt("LauncherVersion", "Launcher", -1).ToString();

                //Check Launcher Version
                FileVersionInfo version = FileVersionInfo.GetVersionInfo(RootPath + "\\GarreZa.exe");
                string fileVersion = version.FileVersion.Replace(".", "");

                if (fileVersion != configVersion)
                    ini.Write("LauncherVersion", fileVersion, "Launcher");

                //patch_ver
                System.Version Version_check_server = new System.Version(0, 0);
                System.Version Version_check_local = new System.Version(0, 0);
                try
                {
                    //Server
                    XmlDocument serverXml = new XmlDocument();
                    serverXml.Load("https://updates.example/Update/UpdateFilesCheck.xml");
                    //Local
                    XmlDocument localXml = new XmlDocument();
                    localXml.Load(RootPath + "\\UpdateFilesCheck.xml");

                    Version_check_server = new System.Version(serverXml.GetElementsByTagName("patchversion")[0].InnerText);
                    Version_check_local = new System.Version(localXml.GetElementsByTagName("patchversion")[0].InnerText);

                    //Server Patch
                    string Patch_server = Version_check_server.ToString();

                    // When the server patch is newer, any running client processes are killed so
                    // Updater.exe can replace their files, and the launcher then exits.
                    if (Version_check_local < Version_check_server)
                    {
                        System.Windows.MessageBox.Show(Properties.Resources.NewVersionOfThePatch + Patch_server + Properties.Resources.ClickOKToUpdate, Properties.Resources.Update);

                        var processes = Process.GetProcesses();
                        foreach (var process in processes)
                        {
                            if (process.ProcessName == "RF_Online")
                            {
                                process.Kill();
                            }
                        }

                        if (File.Exists(RootPath + "\\Updater.exe"))
                        {
                            System.Diagnostics.Process.Start(RootPath + "\\Updater.exe");
                            System.Environment.Exit(0);
                        }
                        else
                        {
                            System.Windows.MessageBox.Show(Properties.Resources.UpdaterNotFound, Properties.Resources.Error);
                        }
                    }
                }
                catch (System.Exception ex) when (ex is System.Xml.XmlException || ex is WebException)
                {
                    System.Windows.MessageBox.Show(Properties.Resources.FailedToCheckForUpdate, "GarreZa");
                }

                //Localization
                if (CultureInfo.CurrentUICulture.ToString() == "ru-RU")
                    ini.Write("LauncherLanguage", "Russian", "Launcher");
                else
                    ini.Write("LauncherLanguage", "English", "Launcher");
            }

            /// <summary>
            /// Any textual difference between the local FileVersion and the server's version string
            /// triggers the update, whether the server version is higher or lower. The new
            /// executable is downloaded beside the old one, and a hidden cmd swaps the files and
            /// relaunches.
            /// </summary>
            private void LauncherUpdates()
            {
                string RootPath = System.Windows.Forms.Application.StartupPath;

                System.Version Version_server = new System.Version(0, 0, 0, 0);

                FileVersionInfo version = FileVersionInfo.GetVersionInfo(RootPath + "\\GarreZa.exe");
                string ver = version.FileVersion;

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load("https://updates.example/Update/CheckLauncherVersion.xml");

                Version_server = new System.Version(xmlDoc.GetElementsByTagName("launcherversion")[0].InnerText);
                string version_server = Version_server.ToString();

                // Version.ToString prints only the components that were given, so "1.0.2" on the
                // server is compared as "1.0.2" with the full local FileVersion string.
                if (ver != version_server)
                {
                    System.Windows.MessageBox.Show(Properties.Resources.NewVersionOfTheLauncher + version_server + Properties.Resources.ClickOKToUpdate, Properties.Resources.Update);
                    WebClient webClient = new WebClient();
                    webClient.DownloadFile(new Uri("https://updates.example/Update/GarreZa.exe"), RootPath + "\\GarreZa_new.exe");

                    Process process = new Process
                    {
                        StartInfo = new ProcessStartInfo()
                        {
                            WindowStyle = ProcessWindowStyle.Hidden,
                            FileName = "cmd.exe",
                            Arguments = @"/c ping -n 2 127.0.0.1 &del /S /Q """ +
                                        RootPath + "\"" + @"\GarreZa.exe &move /Y """ + RootPath + "\"" + @"\GarreZa_new.exe """ +
                                        RootPath + "\"" + @"\GarreZa.exe &start """" """ + RootPath + "\"" + @"\GarreZa.exe"

                        }
                    };
                    process.Start();
                    // Exits at once after launching the swap, so the file lock is gone before the
                    // delay ends.
                    System.Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Runs after the first render, so the window is visible while the update checks in the
        /// AppForm1 constructor block the UI thread.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            var form = new AppForm1();
            form.Hide();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            base.Close();
        }
    }
}
