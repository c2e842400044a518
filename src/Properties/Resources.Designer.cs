namespace RfLauncher.Properties {
    
    
    /// <summary>
    ///   Класс ресурса со строгим типом для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Для добавления или удаления члена измените файл .ResX и обеспечьте его перекомпиляцию
    // с помощью параметра /str компилятора или перестройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RfLauncher.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   поисков ресурсов с помощью этого класса ресурса со строгим типом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AccountIsInvalidOrBlocked {
            get {
                return ResourceManager.GetString("AccountIsInvalidOrBlocked", resourceCulture);
            }
        }
        
        public static string Brightness {
            get {
                return ResourceManager.GetString("Brightness", resourceCulture);
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        public static string ClickOKToUpdate {
            get {
                return ResourceManager.GetString("ClickOKToUpdate", resourceCulture);
            }
        }
        
        public static string DetailTexture {
            get {
                return ResourceManager.GetString("DetailTexture", resourceCulture);
            }
        }
        
        public static string DynamicLight {
            get {
                return ResourceManager.GetString("DynamicLight", resourceCulture);
            }
        }
        
        public static string English {
            get {
                return ResourceManager.GetString("English", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        public static string FailedToCheckForUpdate {
            get {
                return ResourceManager.GetString("FailedToCheckForUpdate", resourceCulture);
            }
        }
        
        public static string FullScreen {
            get {
                return ResourceManager.GetString("FullScreen", resourceCulture);
            }
        }

        public static string GalaSoftMvvmLightExtrasWPF4dllFileNotFound {
            get {
                return ResourceManager.GetString("GalaSoftMvvmLightExtrasWPF4dllFileNotFound", resourceCulture);
            }
        }

        public static string GalaSoftMvvmLightWPF4dllFileNotFound {
            get {
                return ResourceManager.GetString("GalaSoftMvvmLightWPF4dllFileNotFound", resourceCulture);
            }
        }
        
        public static string GameLanguage {
            get {
                return ResourceManager.GetString("GameLanguage", resourceCulture);
            }
        }    
        
        public static string Glow {
            get {
                return ResourceManager.GetString("Glow", resourceCulture);
            }
        }
        
        public static string High {
            get {
                return ResourceManager.GetString("High", resourceCulture);
            }
        }

        public static string HtmlAgilityPackDllFileNotFound {
            get {
                return ResourceManager.GetString("HtmlAgilityPackDllFileNotFound", resourceCulture);
            }
        }
        
        public static string launcher {
            get {
                return ResourceManager.GetString("launcher", resourceCulture);
            }
        }
        
        public static string lng_en {
            get {
                return ResourceManager.GetString("lng_en", resourceCulture);
            }
        }
        
        public static string lng_ru {
            get {
                return ResourceManager.GetString("lng_ru", resourceCulture);
            }
        }
        
        public static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        public static string LoginNotSet {
            get {
                return ResourceManager.GetString("LoginNotSet", resourceCulture);
            }
        }
        
        public static string Low {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }

        public static string MahAppsMetroDllFileNotFound {
            get {
                return ResourceManager.GetString("MahAppsMetroDllFileNotFound", resourceCulture);
            }
        }
        
        public static string Maximum {
            get {
                return ResourceManager.GetString("Maximum", resourceCulture);
            }
        }
        
        public static string Medium {
            get {
                return ResourceManager.GetString("Medium", resourceCulture);
            }
        }
        
        public static string MouseAccelation {
            get {
                return ResourceManager.GetString("MouseAccelation", resourceCulture);
            }
        }        
        
        public static string Music {
            get {
                return ResourceManager.GetString("Music", resourceCulture);
            }
        }
        
        public static string NewVersionOfTheLauncher {
            get {
                return ResourceManager.GetString("NewVersionOfTheLauncher", resourceCulture);
            }
        }
        
        public static string NewVersionOfThePatch {
            get {
                return ResourceManager.GetString("NewVersionOfThePatch", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        public static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        public static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        public static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        public static string PasswordNotSet {
            get {
                return ResourceManager.GetString("PasswordNotSet", resourceCulture);
            }
        }
        
        public static string PatchVersion {
            get {
                return ResourceManager.GetString("PatchVersion", resourceCulture);
            }
        }
        
        public static string r3engine {
            get {
                return ResourceManager.GetString("r3engine", resourceCulture);
            }
        }
        
        public static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        public static string Resolution {
            get {
                return ResourceManager.GetString("Resolution", resourceCulture);
            }
        }

        public static byte[] RF_Ultra_resources_en_us {
            get {
                object obj = ResourceManager.GetObject("RF_Ultra_resources_en_us", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static string RFOnlineBinFileNotFound {
            get {
                return ResourceManager.GetString("RFOnlineBinFileNotFound", resourceCulture);
            }
        }

        public static string Russian {
            get {
                return ResourceManager.GetString("Russian", resourceCulture);
            }
        }
        
        public static string SaveChanges {
            get {
                return ResourceManager.GetString("SaveChanges", resourceCulture);
            }
        }
        
        public static string SavingSettings {
            get {
                return ResourceManager.GetString("SavingSettings", resourceCulture);
            }
        }
        
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        public static string Shadows {
            get {
                return ResourceManager.GetString("Shadows", resourceCulture);
            }
        }
        
        public static string Sound {
            get {
                return ResourceManager.GetString("Sound", resourceCulture);
            }
        }

        public static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
                
        public static string TextureQuality {
            get {
                return ResourceManager.GetString("TextureQuality", resourceCulture);
            }
        }

        public static string TheLauncherIsAlreadyRunning {
            get {
                return ResourceManager.GetString("TheLauncherIsAlreadyRunning", resourceCulture);
            }
        }
        
        public static string TheServerIsNotAvailable {
            get {
                return ResourceManager.GetString("TheServerIsNotAvailable", resourceCulture);
            }
        }
        
        public static string TheSettingsWereSavedSuccessfully {
            get {
                return ResourceManager.GetString("TheSettingsWereSavedSuccessfully", resourceCulture);
            }
        }
        
        public static string TitleBarClose {
            get {
                return ResourceManager.GetString("TitleBarClose", resourceCulture);
            }
        }
        
        public static string TitleBarLauncherLang {
            get {
                return ResourceManager.GetString("TitleBarLauncherLang", resourceCulture);
            }
        }
        
        public static string TitleBarOnOffMusicInLauncher {
            get {
                return ResourceManager.GetString("TitleBarOnOffMusicInLauncher", resourceCulture);
            }
        }
        
        public static string TitleBarSettings {
            get {
                return ResourceManager.GetString("TitleBarSettings", resourceCulture);
            }
        }      

        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        public static string UpdateFilesCheck {
            get {
                return ResourceManager.GetString("UpdateFilesCheck", resourceCulture);
            }
        }
        
        public static string UpdaterNotFound {
            get {
                return ResourceManager.GetString("UpdaterNotFound", resourceCulture);
            }
        }
        
        public static string Welcome {
            get {
                return ResourceManager.GetString("Welcome", resourceCulture);
            }
        }
    }
}
