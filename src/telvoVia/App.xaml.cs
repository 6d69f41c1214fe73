/*
 * Decides at startup how the application may run, then opens the main window or shuts down. It
 * applies and saves the UI culture, runs an external checker whose exit code can stop startup, and
 * keeps the first command-line argument in OpenFileName. The run mode comes from the license file
 * checks, or else from the trial start date kept in the registry. Trial and expired runs hold a
 * named mutex so only one copy runs, and show a dialog that can end startup. The public fields
 * ExeMode, LimitMode, AllLimitMode and QuickStartShow carry the outcome for other code.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.IO;
using System.Windows.Threading;
using System.Threading;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;
using caDIY;
using Manipulation;

namespace telvoVia
{
  /// <summary>
  /// Interaction logic for App.xaml
  /// </summary>
  public partial class App : System.Windows.Application
  {
    /// <summary>
    /// Starts as trial; Application_Startup sets the final value.
    /// </summary>
    public ExecuteMode ExeMode = ExecuteMode.eModeTraial;
    public bool LimitMode = false;       // 제한 모드.
    public bool AllLimitMode = false;    // 시리얼이 서버에서 점검이 국한 모드.
    public bool QuickStartShow = false;

    public string OpenFileName;

    public bool DebugMode = false;

    public enum ExecuteMode
    {
        eModeTraial = 0,    // 체험판.
        eModePastTraial,    // 만료된 체험판.
        eModeRegisted,      // 등록판.
    };

    /// <summary>
    /// Held only in trial and expired modes, and only once acquired; Application_Exit releases it.
    /// </summary>
    private Mutex _AppMutex;
    /// <summary>
    /// Executable name without extension, used as message box caption and as the mutex name.
    /// </summary>
    private String AppName = Path.GetFileNameWithoutExtension(
        System.Windows.Forms.Application.ExecutablePath);
    /// <summary>
    /// Version of the running assembly; its major part picks the license check and is compared with
    /// the registry copy.
    /// </summary>
    private System.Diagnostics.FileVersionInfo fvi =
       FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

    public SplashWindow Splash { get; private set; }
    public CultureInfo curCulture = System.Globalization.CultureInfo.CurrentUICulture;

    private void Application_Startup(object sender, StartupEventArgs e)
    {
        // Settings are loaded, stamped with the culture in effect and written back.
        curCulture = CultureResources.getCultureInfo();
        CultureResources.ChangeCulture(curCulture);
        new _2xSettings().LoadFromXmlFile();
        _2xSettings settings = _2xSettings.Instance;
        settings.Culture = curCulture.Name;
        settings.SaveToXmlFile();

        // Graphics driver check.
        try
        {
            Process checker = Process.Start(
                Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + telvoVia.Properties.Resources.StringLookup.GetResourceString01(),
                telvoVia.Properties.Resources.StringLookup.GetResourceString02());
            checker.WaitForExit();
            // Exit code 0 or 1 stops startup; other codes, or a failure to start the checker
            // (swallowed below), let startup go on.
            if (checker.ExitCode >= 0 && checker.ExitCode < 2)
            {
                System.Windows.MessageBox.Show(telvoVia.Properties.Resources.mainmsgOpenGlVersionMismatch, AppName,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                Shutdown();
                return;
            }
        }
        catch
        {
        }

        Console.WriteLine(Environment.CommandLine);
        string[] args = Environment.GetCommandLineArgs();
        OpenFileName = "";
        // args[0] is the executable path, so a file to open is the first real argument.
        if (args.Count() >= 2)
        {
            OpenFileName = args[1];
        }

        if (OpenFileName != "")
        {
            RemoteOpenWindow remote = new RemoteOpenWindow();
            try
            {
                remote.RemoteMessage.Text = OpenFileName;
            }
            catch
            {
            }
        }

        LicenseInfo license = LicenseInfo.Instance;
        ExeMode = ExecuteMode.eModeTraial;
        int remainDays = 0;

        // A stored license counts as registered when the check for this major version gives a
        // value other than the one listed; for major 2 either check alone is enough, and any other
        // major version is never registered here.
        if (license.LoadFromXmlFile(0))
        {
            license = LicenseInfo.Instance;
            CaDIYInterop interop = new CaDIYInterop();
            if (fvi.ProductMajorPart == 1)
            {
                if (interop.Get_caDIY(license.MailAddress, license.ClinkEyes) != 29)
                    ExeMode = ExecuteMode.eModeRegisted;
            }
            else if (fvi.ProductMajorPart == 2)
            {
                if (interop.Get_caDIY_Double(license.MailAddress, license.ClinkEyes) != 9439)
                    ExeMode = ExecuteMode.eModeRegisted;
                if (interop.Get_caDIY_Add(license.MailAddress, license.ClinkEyes) != 5417)
                    ExeMode = ExecuteMode.eModeRegisted;
            }
        }

        if (ExeMode != ExecuteMode.eModeRegisted)
        {
            // No registry record means a first run: the trial starts now with 30 days.
            if (!license.LoadFromRegistry())
            {
                license.SaveToRegistry();
                ExeMode = ExecuteMode.eModeTraial;
                remainDays = 30;
            }
            else
            {
                license = LicenseInfo.Instance;
                DateTime startDate = license.StartDate;
                int majorVersion = license.MajerVersion;
                string improperMsg = telvoVia.Properties.Resources.appHandleImproperlyMsg;

                // A record written by another major version is treated as expired.
                if (majorVersion != fvi.ProductMajorPart)
                {
                    System.Windows.MessageBox.Show(improperMsg, AppName, MessageBoxButton.OK, MessageBoxImage.Hand);
                    ExeMode = ExecuteMode.eModePastTraial;
                    remainDays = 0;
                }
                else
                {
                    DateTime now = DateTime.Now;
                    int retry = 0;
                    bool clockInvalid = false;
                    // A reading with no sub-millisecond part is read again; after 21 such readings
                    // in a row the clock is taken as invalid.
                    while (now.Ticks % 10000L == 0L)
                    {
                        retry++;
                        now = DateTime.Now;
                        if (retry > 20)
                        {
                            clockInvalid = true;
                            break;
                        }
                    }

                    // Allowance is 31 days minus time used, truncated by Days. Started 5 days ago:
                    // 26 days left. Started 30.5 days ago: 0, expired. Start date 1 day in the
                    // future: 32, over 30, so improper.
                    TimeSpan remain = new TimeSpan(31, 0, 0, 0) - (now - startDate);
                    if (remain.Days > 30 || clockInvalid)
                    {
                        System.Windows.MessageBox.Show(improperMsg, AppName, MessageBoxButton.OK, MessageBoxImage.Hand);
                        ExeMode = ExecuteMode.eModePastTraial;
                        remainDays = 0;
                    }
                    else if (remain.Days > 0)
                    {
                        ExeMode = ExecuteMode.eModeTraial;
                        remainDays = remain.Days;
                    }
                    else
                    {
                        ExeMode = ExecuteMode.eModePastTraial;
                        remainDays = 0;
                    }
                }
            }
        }

        Splash = null;

        if (ExeMode == ExecuteMode.eModeTraial || ExeMode == ExecuteMode.eModePastTraial)
        {
            // WaitOne with zero timeout returns false at once if another process already holds the
            // mutex of this name.
            _AppMutex = new Mutex(false, AppName);
            if (!_AppMutex.WaitOne(0, false))
            {
                System.Windows.MessageBox.Show(telvoVia.Properties.Resources.appmsgrunning, AppName,
                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                // Closed and nulled so Application_Exit does not release a mutex it never owned.
                _AppMutex.Close();
                _AppMutex = null;
                Shutdown();
                return;
            }
        }

        if (ExeMode == ExecuteMode.eModeTraial)
        {
            // Keeps the application alive when the dialog closes, before the main window from
            // StartupUri exists.
            System.Windows.Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            NowTrialWindow trialWindow = new NowTrialWindow(remainDays);
            LimitMode = false;
            // Trial runs unlimited except for AllLimitMode; a later registration clears both
            // flags.
            AllLimitMode = true;
            if (trialWindow.ShowDialog() == true)
            {
                if (trialWindow.StartMode == TrialStartMode.e_TrialQuickStart)
                {
                    QuickStartShow = true;
                }

                // The license file is read again after the dialog; if the checks now pass, the run
                // goes on as registered without limits.
                if (license.LoadFromXmlFile(0))
                {
                    license = LicenseInfo.Instance;
                    CaDIYInterop interop = new CaDIYInterop();
                    if (fvi.ProductMajorPart == 1)
                    {
                        if (interop.Get_caDIY(license.MailAddress, license.ClinkEyes) != 29)
                        {
                            ExeMode = ExecuteMode.eModeRegisted;
                            LimitMode = false;
                            AllLimitMode = false;
                        }
                    }
                    else if (fvi.ProductMajorPart == 2)
                    {
                        if (interop.Get_caDIY_Double(license.MailAddress, license.ClinkEyes) != 9439)
                        {
                            ExeMode = ExecuteMode.eModeRegisted;
                            LimitMode = false;
                            AllLimitMode = false;
                        }
                        if (interop.Get_caDIY_Add(license.MailAddress, license.ClinkEyes) != 5417)
                        {
                            ExeMode = ExecuteMode.eModeRegisted;
                            LimitMode = false;
                            AllLimitMode = false;
                        }
                    }
                }

                Splash = new SplashWindow();
                Splash.Show();
                StartupUri = new Uri(telvoVia.Properties.Resources.StringLookup.GetResourceString03(), UriKind.Relative);
                return;
            }
            // Declining the dialog ends the process with exit code -1.
            System.Windows.Application.Current.Shutdown(-1);
            return;
        }

        if (ExeMode == ExecuteMode.eModePastTraial)
        {
            System.Windows.Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            PastTrialWindow pastWindow = new PastTrialWindow();
            // Expired runs start with both limits on unless the recheck below finds a license.
            LimitMode = true;
            AllLimitMode = true;
            if (pastWindow.ShowDialog() == true)
            {
                if (license.LoadFromXmlFile(0))
                {
                    license = LicenseInfo.Instance;
                    CaDIYInterop interop = new CaDIYInterop();
                    if (fvi.ProductMajorPart == 1)
                    {
                        if (interop.Get_caDIY(license.MailAddress, license.ClinkEyes) != 29)
                        {
                            ExeMode = ExecuteMode.eModeRegisted;
                            LimitMode = false;
                            AllLimitMode = false;
                        }
                    }
                    else if (fvi.ProductMajorPart == 2)
                    {
                        if (interop.Get_caDIY_Double(license.MailAddress, license.ClinkEyes) != 9439)
                        {
                            ExeMode = ExecuteMode.eModeRegisted;
                            LimitMode = false;
                            AllLimitMode = false;
                        }
                        if (interop.Get_caDIY_Add(license.MailAddress, license.ClinkEyes) != 5417)
                        {
                            ExeMode = ExecuteMode.eModeRegisted;
                            LimitMode = false;
                            AllLimitMode = false;
                        }
                    }
                }

                Splash = new SplashWindow();
                Splash.Show();
                StartupUri = new Uri(telvoVia.Properties.Resources.StringLookup.GetResourceString03(), UriKind.Relative);
                return;
            }
            System.Windows.Application.Current.Shutdown(-1);
            return;
        }

        // Registered runs reach here directly, skip the mutex and dialogs, and run without limits.
        Splash = new SplashWindow();
        Splash.Show();
        LimitMode = false;
        AllLimitMode = false;
        StartupUri = new Uri(telvoVia.Properties.Resources.StringLookup.GetResourceString03(), UriKind.Relative);
    }

    private void Application_Exit(object sender, ExitEventArgs e)
    {
        // Null when registered or when the mutex was not acquired, so only an owned mutex is
        // released.
        if (_AppMutex != null)
        {
            _AppMutex.ReleaseMutex();
            _AppMutex.Close();
        }
    }
}
}
