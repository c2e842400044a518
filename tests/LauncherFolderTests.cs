/*
 * Tests the view models that read r3engine.ini from the launcher's folder, which during tests is
 * the test output folder. Each test overwrites that one file with its own text, builds a
 * SettingsViewModel or MainViewModel over it and checks the values the model exposes; the last
 * test instead loads the English satellite assembly from an embedded resource and reads strings
 * from it.
 */
using RfLauncher.Properties;
using RfLauncher.ViewModel;
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using Xunit;

namespace RfLauncher.Tests
{
    /// <summary>
    /// The launcher reads r3engine.ini from its own folder, which here is the test output folder.
    /// </summary>
    public class LauncherFolderTests
    {
        private readonly string r3engine = System.Windows.Forms.Application.StartupPath + "\\r3engine.ini";

        [Fact]
        public void SettingsTurnTheFileCodesIntoLabels()
        {
            // Lines end in \n alone; the test expects TextureDetail=1 and DynamicLight=2 to show
            // as Medium and ShadowDetail=3 as Maximum.
            File.WriteAllText(r3engine, "[RenderState]\nScreenXSize=1920\nScreenYSize=1080\nbFullScreen=true\nGamma=1.50\n"
                + "TextureDetail=1\nShadowDetail=3\nDynamicLight=2\nBboShasi=7\nbDetailTexture=TRUE\nbMouseAccelation=FALSE\n"
                + "[Setup]\nLanguage=English\n[Sound]\nSound=TRUE\nMusic=FALSE\n");

            SettingsViewModel settings = new SettingsViewModel();

            Assert.Equal("1920x1080", settings.Screen);
            Assert.True(settings.Window);
            Assert.Equal(1.5, settings.Gamma);
            Assert.Equal(Resources.Medium, settings.Texture_V);
            Assert.Equal(Resources.Maximum, settings.Shadows_V);
            Assert.Equal(Resources.Medium, settings.DynamicLight_V);
            Assert.Equal("", settings.Glow_V);
            Assert.Equal(Resources.English, settings.GameLang_V);
            Assert.True(settings.Sound);
            Assert.True(settings.TextureDetailing);
            Assert.False(settings.CursorSpeed);
        }

        [Fact]
        public void SettingsFailWhenABooleanKeyIsMissing()
        {
            // Starting from the default file text with the bFullScreen line removed, the
            // constructor is expected to throw rather than fall back to a default.
            File.WriteAllText(r3engine, Resources.r3engine.Replace("bFullScreen=FALSE", ""));

            Assert.Throws<FormatException>(() => new SettingsViewModel());
        }

        [Fact]
        public void SettingsLoadTheDefaultR3engine()
        {
            File.WriteAllText(r3engine, Resources.r3engine);

            SettingsViewModel settings = new SettingsViewModel();

            Assert.Equal("800x600", settings.Screen);
            Assert.False(settings.Window);
            Assert.Equal(0.8, settings.Gamma);
            Assert.Equal(Resources.Low, settings.Texture_V);
            Assert.Equal(Resources.Low, settings.Shadows_V);
            Assert.Equal(Resources.None, settings.DynamicLight_V);
            Assert.Equal(Resources.None, settings.Glow_V);
            Assert.Equal(Resources.Russian, settings.GameLang_V);
            Assert.False(settings.Music);
        }

        [Fact]
        public void GameLangMakesTheGameLanguageTheLaunchersOwn()
        {
            File.WriteAllText(r3engine, "[Setup]\nLanguage=English\n");
            new MainViewModel().GameLang();
            Assert.Equal("en-US", Properties.Settings.Default.Language);

            // Each GameLang call reads the file afresh, so rewriting it between calls switches the
            // result.
            File.WriteAllText(r3engine, "[Setup]\nLanguage=Russian\n");
            new MainViewModel().GameLang();
            Assert.Equal("ru-RU", Properties.Settings.Default.Language);
        }

        [Fact]
        public void TheEmbeddedSatelliteHoldsTheEnglishStrings()
        {
            // The resource holds the bytes of a whole assembly, which Assembly.Load loads from
            // memory; its name and culture mark it as the en-US satellite.
            Assembly satellite = Assembly.Load(Resources.RF_Ultra_resources_en_us);

            Assert.Equal("GarreZa.resources", satellite.GetName().Name);
            Assert.Equal(new CultureInfo("en-US"), satellite.GetName().CultureInfo);
            // Inside the satellite the strings sit in a .resources stream named after the neutral
            // resource plus the culture.
            using (ResourceSet strings = new ResourceSet(satellite.GetManifestResourceStream("RfLauncher.Properties.Resources.en-US.resources")))
            {
                Assert.Equal("Maximum", strings.GetString("Maximum"));
                Assert.Equal("English", strings.GetString("English"));
            }
        }
    }
}
