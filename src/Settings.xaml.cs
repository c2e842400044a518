/*
 * Code-behind for the settings dialog. Its data context is a fresh SettingsViewModel, and the save
 * button runs that model's save command before closing. Reset writes fixed default render,
 * language and sound values straight into r3engine.ini, then reopens the dialog so a new view
 * model shows the written values.
 */
using MahApps.Metro.Controls;
using RfLauncher.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace RfLauncher
{
    /// <summary>
    /// Логика взаимодействия для Settings.xaml
    /// </summary>
    public partial class Settings : MetroWindow
    {
        private string RootPath = System.Windows.Forms.Application.StartupPath;
        public Settings()
        {
            InitializeComponent();
            this.DataContext = new SettingsViewModel();
        }
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Closes without saving; edits held in the view model are discarded.
            this.Close();
        }
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            ((SettingsViewModel)this.DataContext).SaveCommand.Execute(null);
            // Closes only after the save command has run on the current view model.
            this.Close();
        }

        private void Button_Click_Reset(object sender, RoutedEventArgs e)
        {
            IniFile reset = new IniFile(RootPath + "\\r3engine.ini");
            reset.Write("ScreenXSize", Convert.ToString(800), "RenderState");
            reset.Write("ScreenYSize", Convert.ToString(600), "RenderState");
            // Convert.ToString(false).ToUpper() yields "FALSE", the boolean form written to the
            // ini.
            reset.Write("bFullScreen", Convert.ToString(false).ToUpper(), "RenderState");
            reset.Write("Gamma", "0.80", "RenderState");
            reset.Write("TextureDetail", Convert.ToString(0), "RenderState");
            reset.Write("ShadowDetail", Convert.ToString(1), "RenderState");
            reset.Write("DynamicLight", Convert.ToString(0), "RenderState");
            reset.Write("BboShasi", Convert.ToString(0), "RenderState");
            reset.Write("Language", "Russian", "Setup");
            reset.Write("Sound", Convert.ToString(false).ToUpper(), "Sound");
            reset.Write("Music", Convert.ToString(false).ToUpper(), "Sound");
            reset.Write("bDetailTexture", Convert.ToString(false).ToUpper(), "RenderState");
            reset.Write("bMouseAccelation", Convert.ToString(false).ToUpper(), "RenderState");
            System.Windows.MessageBox.Show("Сброс настроек был успешно выполнен!", "Сброс настроек");
            // Closes this dialog and opens a new modal one, whose new SettingsViewModel shows the
            // values just written.
            this.Close();
            var form = new Settings();
            form.ShowDialog();
        }

        private void Slider_ValueChanged_1(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // "f2" always shows two decimals, e.g. 0.8 becomes "0.80".
            Gamma.Content = e.NewValue.ToString("f2");
        }

        private void MetroWindow_Loaded_1(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
