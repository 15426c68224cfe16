/*
 * Constructs a CulturesHelper before creating and showing the main window, then runs the base
 * application startup handling.
 */
using Updater.Lan;
using System.Windows;

namespace Updater
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            new CulturesHelper();
            MainWindow window = new MainWindow();
            window.Show();
            
            base.OnStartup(e);
        }
    }
}
