// Stand-in for MahApps.Metro's MetroWindow: the launcher's windows derive from it and use
// nothing beyond a plain WPF Window.
using System.Windows;

namespace MahApps.Metro.Controls
{
    public class MetroWindow : Window
    {
    }
}
