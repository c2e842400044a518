/*
 * Backs a settings screen for the game's configuration file in the executable's folder. The
 * constructor fills the option lists and calls Load, which reads the file and turns stored codes
 * into localized labels in the bound properties. Save runs the other way: it overwrites those same
 * properties with codes, writes every key, then calls Load again so the bound controls show labels
 * rather than raw codes. Every property setter raises PropertyChanged through the MVVM Light base
 * class, so bindings see the brief switch to codes during Save.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using RfLauncher.Properties;
using System;
using System.Globalization;
using System.Windows;

namespace RfLauncher.ViewModel
{
    public class SettingsViewModel : ViewModelBase
    {
        private string _texture_v;
        private string _glow_v;
        private string _dynamiclight_v;
        private string _shadows_v;
        private string _screen;
        private double _gamma;
        private bool _music;
        private bool _sound;
        private bool _window;
        private bool _texturedetailing;
        private bool _cursorspeed;
        private string _gamelang;
        const string configFileName = "r3engine.ini";
        RelayCommand _saveCommand;
        /// <summary>
        /// Application.StartupPath is the folder of the running executable, so the file is read and
        /// written next to it whatever the current working directory is.
        /// </summary>
        string RootPath = System.Windows.Forms.Application.StartupPath;
        public SettingsViewModel()
        {
            // Entries use either the ASCII letter x or the multiplication sign ×. Save splits on
            // both characters, so either form yields a width and a height.
            Resolutions = new string[] {
"2048×1080", "1998×1080", "2048×858", "1920x1440",
"1920x1200",
"1920x1080",
"1680x1050",
"1600x1200",
"1600x900",
"1366x768",
"1360x768",
"1280x1024",
"1152x864",
"1280x720",
"1280x768",
"1280x800",
"1280x960",
"1024x768",
"800x600"
};
            // These labels come from Properties.Resources, so they follow the UI culture. Save
            // converts a selection by comparing it with hard-coded Russian or English literals, so
            // a choice converts only when its resource text equals one of those literals.
            Texture = new string[] { Properties.Resources.Maximum, Properties.Resources.High, Properties.Resources.Medium, Properties.Resources.Low };
            DynamicLight = new string[] { Properties.Resources.High, Properties.Resources.Medium, Properties.Resources.Low, Properties.Resources.None };
            Glow = new string[] { Properties.Resources.High, Properties.Resources.Low, Properties.Resources.None };
            Shadows = new string[] { Properties.Resources.Maximum, Properties.Resources.High, Properties.Resources.Low, Properties.Resources.None };
            GameLang = new string[] { Properties.Resources.Russian, Properties.Resources.English };
            // Runs after the arrays are filled, so the lists exist before selections are assigned.
            // A parse failure inside Load propagates out of the constructor.
            Load();
        }

        public string Shadows_V
        {
            get { return _shadows_v; }
            set
            {
                _shadows_v = value;
                RaisePropertyChanged("Shadows_V");
            }
        }
        public string DynamicLight_V
        {
            get { return _dynamiclight_v; }
            set
            {
                _dynamiclight_v = value;
                RaisePropertyChanged("DynamicLight_V");
            }
        }
        public string Glow_V
        {
            get { return _glow_v; }
            set
            {
                _glow_v = value;
                RaisePropertyChanged("Glow_V");
            }
        }
        public string GameLang_V
        {
            get { return _gamelang; }
            set
            {
                _gamelang = value;
                RaisePropertyChanged("GameLang_V");
            }
        }
        public string Texture_V
        {
            get { return _texture_v; }
            set
            {
                _texture_v = value;
                RaisePropertyChanged("Texture_V");
            }
        }
        public string Screen
        {
            get { return _screen; }
            set
            {
                _screen = value;
                RaisePropertyChanged("Screen");
            }
        }
        public bool Window
        {
            get { return _window; }
            set
            {
                _window = value;
                RaisePropertyChanged("Window");
            }
        }
        public double Gamma
        {
            get { return _gamma; }
            set
            {
                // Rounds on every set, including the set from Load, so 1.256 is stored as 1.26,
                // the same precision Save writes with f2.
                _gamma = Math.Round(value, 2);
                RaisePropertyChanged("Gamma");
            }
        }
        public bool Sound
        {
            get { return _sound; }
            set
            {
                _sound = value;
                RaisePropertyChanged("Sound");
            }
        }
        public bool Music
        {
            get { return _music; }
            set
            {
                _music = value;
                RaisePropertyChanged("Music");
            }
        }
        public bool TextureDetailing
        {
            get { return _texturedetailing; }
            set
            {
                _texturedetailing = value;
                RaisePropertyChanged("TextureDetailing");
            }
        }
        public bool CursorSpeed
        {
            get { return _cursorspeed; }
            set
            {
                _cursorspeed = value;
                RaisePropertyChanged("CursorSpeed");
            }
        }
        public RelayCommand SaveCommand
        {
            get
            {

                // Created on the first get and reused afterwards. Assigning null through the
                // setter makes the next get build a new command bound to Save.
                return _saveCommand
                    ?? (_saveCommand = new RelayCommand(Save));
            }
            set
            {
                _saveCommand = value;
            }
        }
        public string[] Resolutions { get; set; }
        public string[] Texture { get; set; }
        public string[] DynamicLight { get; set; }
        public string[] Glow { get; set; }
        public string[] Shadows { get; set; }
        public string[] GameLang { get; set; }
        /// <summary>
        /// Expects the selection properties to hold labels, as Load leaves them. It converts them
        /// to codes in place, so a second conversion without the Load at the end would see codes
        /// such as 2, match no case, and fall to the defaults.
        /// </summary>
        private void Save()
        {
            // The combo boxes hold localized display strings, and this step turns them into the
            // numeric codes the configuration file stores. Only en-US has English strings; under
            // any other UI culture the labels are the Russian ones.
            if (System.Globalization.CultureInfo.CurrentUICulture.ToString() != "en-US")
            {
                // For example, Высокое becomes 2. Unmatched text, including the empty string Load
                // leaves for an unknown code, falls to 0.
                switch (Texture_V)
                {
                    case "Максимальное":
                        Texture_V = "3";
                        break;
                    case "Высокое":
                        Texture_V = "2";
                        break;
                    case "Среднее":
                        Texture_V = "1";
                        break;
                    case "Низкое":
                        Texture_V = "0";
                        break;
                    default:
                        Texture_V = "0";
                        break;
                }
                // Shadows has no middle level, so Низкое maps to 1 here, while for textures it
                // maps to 0.
                switch (Shadows_V)
                {
                    case "Максимальное":
                        Shadows_V = "3";
                        break;
                    case "Высокое":
                        Shadows_V = "2";
                        break;
                    case "Низкое":
                        Shadows_V = "1";
                        break;
                    case "Нет":
                        Shadows_V = "0";
                        break;
                    default:
                        Shadows_V = "0";
                        break;
                }
                // Language is stored as an English word, not a number. Unmatched text defaults to
                // Russian, the same default Load uses.
                switch (GameLang_V)
                {
                    case "Английский":
                        GameLang_V = "English";
                        break;
                    case "Русский":
                        GameLang_V = "Russian";
                        break;
                    default:
                        GameLang_V = "Russian";
                        break;
                }
                // Dynamic light starts at Высокое = 3. The same label therefore gives a different
                // code here than for textures, where it gives 2.
                switch (DynamicLight_V)
                {
                    case "Высокое":
                        DynamicLight_V = "3";
                        break;
                    case "Среднее":
                        DynamicLight_V = "2";
                        break;
                    case "Низкое":
                        DynamicLight_V = "1";
                        break;
                    case "Нет":
                        DynamicLight_V = "0";
                        break;
                    default:
                        DynamicLight_V = "0";
                        break;
                }
                // Glow has only three levels, so its top label maps to 2.
                switch (Glow_V)
                {
                    case "Высокое":
                        Glow_V = "2";
                        break;
                    case "Низкое":
                        Glow_V = "1";
                        break;
                    case "Нет":
                        Glow_V = "0";
                        break;
                    default:
                        Glow_V = "0";
                        break;
                }
            };

            // This check is separate from the Russian one, not an else-if. The two conditions
            // exclude each other, so only one branch runs.
            if (System.Globalization.CultureInfo.CurrentUICulture.ToString() == "en-US")
            {
                // Uses the same codes as the Russian branch, keyed by the English labels. High
                // gives 2 for textures and shadows but 3 for dynamic light.
                switch (Texture_V)
                {
                    case "Maximum":
                        Texture_V = "3";
                        break;
                    case "High":
                        Texture_V = "2";
                        break;
                    case "Medium":
                        Texture_V = "1";
                        break;
                    case "Low":
                        Texture_V = "0";
                        break;
                    default:
                        Texture_V = "0";
                        break;
                }
                switch (Shadows_V)
                {
                    case "Maximum":
                        Shadows_V = "3";
                        break;
                    case "High":
                        Shadows_V = "2";
                        break;
                    case "Low":
                        Shadows_V = "1";
                        break;
                    case "None":
                        Shadows_V = "0";
                        break;
                    default:
                        Shadows_V = "0";
                        break;
                }
                // Each known value maps to itself. The only effect is that unknown text becomes
                // Russian.
                switch (GameLang_V)
                {
                    case "English":
                        GameLang_V = "English";
                        break;
                    case "Russian":
                        GameLang_V = "Russian";
                        break;
                    default:
                        GameLang_V = "Russian";
                        break;
                }
                switch (DynamicLight_V)
                {
                    case "High":
                        DynamicLight_V = "3";
                        break;
                    case "Medium":
                        DynamicLight_V = "2";
                        break;
                    case "Low":
                        DynamicLight_V = "1";
                        break;
                    case "None":
                        DynamicLight_V = "0";
                        break;
                    default:
                        DynamicLight_V = "0";
                        break;
                }
                switch (Glow_V)
                {
                    case "High":
                        Glow_V = "2";
                        break;
                    case "Low":
                        Glow_V = "1";
                        break;
                    case "None":
                        Glow_V = "0";
                        break;
                    default:
                        Glow_V = "0";
                        break;
                }
            }
            // Screen must contain x or ×. 1920x1080 splits into 1920 and 1080. Text with no
            // separator leaves a single element, so s[1] throws before anything is written.
            string[] s = Screen.Split('x', '×');
            // Each Write call passes the key, then the value, then the section name.
            IniFile ini = new IniFile(RootPath + "\\r3engine.ini");
            ini.Write("ScreenXSize", s[0], "RenderState");
            ini.Write("ScreenYSize", s[1], "RenderState");
            // Booleans are written as TRUE or FALSE. bool.Parse in Load ignores case, so they read
            // back unchanged. Window is stored under bFullScreen, and Load reads that same key
            // back into Window.
            ini.Write("bFullScreen", Window.ToString().ToUpper(), "RenderState");
            // f2 formats with the current culture, which may use a comma as the decimal separator.
            // Replacing it with a dot keeps the value readable by Load's invariant-culture parse.
            // For example, 1,50 is written as 1.50.
            ini.Write("Gamma", Gamma.ToString("f2").Replace(',', '.'), "RenderState");
            ini.Write("TextureDetail", Texture_V, "RenderState");
            ini.Write("ShadowDetail", Shadows_V, "RenderState");
            ini.Write("DynamicLight", DynamicLight_V, "RenderState");
            ini.Write("BboShasi", Glow_V, "RenderState");
            ini.Write("Sound", Sound.ToString().ToUpper(), "Sound");
            ini.Write("Music", Music.ToString().ToUpper(), "Sound");
            ini.Write("bDetailTexture", TextureDetailing.ToString().ToUpper(), "RenderState");
            ini.Write("bMouseAccelation", CursorSpeed.ToString().ToUpper(), "RenderState");
            ini.Write("Language", GameLang_V, "Setup");
            // Reads the file back so the selection properties change from codes to labels again.
            // For example, Texture_V goes from High to 2 for the write, then back to High.
            Load();

            // A new MainViewModel instance is created, and GameLang is called on it only after
            // every key has been written.
            MainViewModel mvm = new MainViewModel();
            mvm.GameLang();

            MessageBox.Show(Properties.Resources.TheSettingsWereSavedSuccessfully,Properties.Resources.SavingSettings);
         
        }

        /// <summary>
        /// Parses each value with no fallback. bool.Parse throws on anything but true or false in
        /// any case, and double.Parse throws on a Gamma that is not a number, so one bad entry
        /// stops Load and, at startup, the constructor.
        /// </summary>
        private void Load()
        {
            IniFile ini = new IniFile(RootPath + "\\r3engine.ini");
            // Always joins the two sizes with the ASCII x, whichever separator the chosen list
            // entry used.
            Screen = string.Format("{0}x{1}", ini.ReadString("ScreenXSize", "RenderState", 255), ini.ReadString("ScreenYSize", "RenderState", 255));
            Window = bool.Parse(ini.ReadString("bFullScreen", "RenderState", 255));
            Gamma = double.Parse(ini.ReadString("Gamma", "RenderState", 255), CultureInfo.InvariantCulture);
            Sound = bool.Parse(ini.ReadString("Sound", "Sound", 255));
            Music = bool.Parse(ini.ReadString("Music", "Sound", 255));
            TextureDetailing = bool.Parse(ini.ReadString("bDetailTexture", "RenderState", 255));
            CursorSpeed = bool.Parse(ini.ReadString("bMouseAccelation", "RenderState", 255));

            // An unknown or missing code gives an empty string rather than a label. Save later
            // turns that empty string into 0.
            switch (ini.ReadString("ShadowDetail", "RenderState", 255))
            {
                case "3":
                    Shadows_V = Properties.Resources.Maximum;
                    break;
                case "2":
                    Shadows_V = Properties.Resources.High;
                    break;
                case "1":
                    Shadows_V = Properties.Resources.Low;
                    break;
                case "0":
                    Shadows_V = Properties.Resources.None;
                    break;
                default:
                    Shadows_V = "";
                    break;
            }
            switch (ini.ReadString("TextureDetail", "RenderState", 255))
            {
                case "3":
                    Texture_V = Properties.Resources.Maximum;
                    break;
                case "2":
                    Texture_V = Properties.Resources.High;
                    break;
                case "1":
                    Texture_V = Properties.Resources.Medium;
                    break;
                case "0":
                    Texture_V = Properties.Resources.Low;
                    break;
                default:
                    Texture_V = "";
                    break;
            }
            // An unknown or missing language falls back to the Russian label, the same default
            // Save writes.
            switch (ini.ReadString("Language", "Setup", 255))
            {
                case "English":
                    GameLang_V = Properties.Resources.English;
                    break;
                case "Russian":
                    GameLang_V = Properties.Resources.Russian;
                    break;
                default:
                    GameLang_V = Properties.Resources.Russian;
                    break;
            }

            // Codes run from 3 down to 0, the reverse of the order Save assigns them from the
            // labels.
            switch (ini.ReadString("DynamicLight", "RenderState", 255))
            {
                case "3":
                    DynamicLight_V = Properties.Resources.High;
                    break;
                case "2":
                    DynamicLight_V = Properties.Resources.Medium;
                    break;
                case "1":
                    DynamicLight_V = Properties.Resources.Low;
                    break;
                case "0":
                    DynamicLight_V = Properties.Resources.None;
                    break;
                default:
                    DynamicLight_V = "";
                    break;
            }
            // Reads BboShasi, the key Save writes Glow_V to, and its three codes 2 to 0.
            switch (ini.ReadString("BboShasi", "RenderState", 255))
            {
                case "2":
                    Glow_V = Properties.Resources.High;
                    break;
                case "1":
                    Glow_V = Properties.Resources.Low;
                    break;
                case "0":
                    Glow_V = Properties.Resources.None;
                    break;
                default:
                    Glow_V = "";
                    break;
            }
        }


    }
}
