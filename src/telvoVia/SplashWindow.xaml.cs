using System;
using System.Windows;
using System.Windows.Threading;

namespace telvoVia
{
    /// <summary>
    /// Shown while the main window starts. The main window becomes its owner when it has loaded, so
    /// the splash stays in front of it; the splash closes itself a few seconds after it is shown.
    /// </summary>
    public partial class SplashWindow : Window
    {
        private readonly DispatcherTimer closeTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(3) };

        public SplashWindow()
        {
            InitializeComponent();
            closeTimer.Tick += OnCloseTimerTick;
            ContentRendered += (sender, e) => closeTimer.Start();
            // Closed early (the main window closes it in debug mode, or as its owner): the timer
            // must not close it again.
            Closed += (sender, e) => closeTimer.Stop();
        }

        private void OnCloseTimerTick(object sender, EventArgs e)
        {
            closeTimer.Stop();
            Close();
        }
    }
}
