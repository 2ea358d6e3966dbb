/*
 * Starts the quiz application. It kills other instances, then checks the command-line arguments
 * and port numbers. Inside a guard that shuts the app down on any exception, it builds the
 * composition container, attaches three extensions, initializes every IModule marked with
 * ModuleAttribute in the quiz assembly, and creates a hidden main window. Window events become the
 * IAppLifeCycle events Closing, UILoaded and Ready. On exit each attached extension is detached.
 * Unhandled dispatcher exceptions are shown, logged and marked handled.
 */
using System; 
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows; 
using System.Windows.Threading;
using System.Diagnostics; 
using Sytazo.EasiQuiz.UI; 
using Sytazo.Composition; 
using Sytazo.IO; 
using Sytazo.Linq;
using Sytazo.Windows.Threading;
using EasiNote.Resources;
using Sytazo.EasiQuiz;
using Sytazo.EasiNote.Utils;
using Container = Sytazo.Composition.Container;

#pragma warning disable

namespace Sytazo.EasiQuiz
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application, IAppLifeCycle
    {
        /// <summary>
        /// Holds only extensions whose Attach succeeded, in attach order. OnExit detaches from this
        /// list, and the failure handlers check it for LogExtension before logging.
        /// </summary>
        private readonly List<IExtension> _extensions; 
 
        public App()
        {
            _extensions = new List<IExtension>(); 
            this.DispatcherUnhandledException += OnDispatcherUnhandledException;
            InitializeComponent();
        }

        private void OnDispatcherUnhandledException(object sender,DispatcherUnhandledExceptionEventArgs dispatcherUnhandledExceptionEventArgs)
        {
            var message = dispatcherUnhandledExceptionEventArgs.Exception.Message + "\n详细信息\n" + dispatcherUnhandledExceptionEventArgs.Exception.StackTrace;
            MessageBox.Show(message, "UnhandledException");
            Log.Error(message);
            // Marking the exception handled keeps the application running once the modal box is
            // closed. Logging happens only after the user dismisses the box.
            dispatcherUnhandledExceptionEventArgs.Handled = true;
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            KillOtherInstances();

            // After malformed arguments or unusable ports the message is shown and shutdown is
            // requested, and nothing more starts.
            if (!GetApplicationStartArgs(e))
            {
                return;
            }

            if (!GetPorts())
            {
                return;
            }

            base.OnStartup(e);

            // Any exception from container setup, an Attach, module initialization or Launch skips
            // the remaining steps. It is logged if LogExtension is already attached, and the
            // application shuts down.
            this.ShutDownWhenFail(() =>
            { 
                Action<IExtension> load = extension =>
                {
                    // Add runs after Attach, so an extension whose Attach throws is never in the
                    // list and is not detached in OnExit.
                    extension.Attach(this);
                    _extensions.Add(extension);
                };

                // The container is replaced and this app and a TypeDetector are registered before
                // any extension is attached.
                Container.Current = new MefContainerAdapter(new MefExportedTypeDetector().CompositionContainer);
                Container.Current.Set<IAppLifeCycle>(this);
                Container.Current.Set<ITypeDetector>(new TypeDetector());

                load(new CultureExtension());
                load(new ApiExtension());
                load(new LogExtension());

                var typeManager = Container.Current.Get<ITypeDetector>();
                // The callback is registered before Detect runs. Each detected IModule type
                // carrying ModuleAttribute, inherited or direct, gets Initialize called.
                typeManager
                    .OnTypeDetected<IModule>(module => module.Initialize(),
                    t => t.IsDefined(typeof(ModuleAttribute), true));

                // Only the assembly holding QuizModule is scanned.
                typeManager.Detect(typeof(QuizModule).Assembly);

                this.Launch();
            });
        }

        private bool GetApplicationStartArgs(StartupEventArgs e)
        {
            if (e.Args.Length != 0)
            {
                try
                {
                    // The parser instance is discarded and used only for its exception. GetPorts
                    // later reads the parsed values through the static ArgumentParserUtil.Get, so
                    // this step must come first.
                    new ArgumentParserUtil(e.Args);
                }
                catch (Exception)
                {
                    ShowRemindMessageBox("参数格式错误！");

                    Current?.Shutdown();
                    return false;
                }
            }
            return true;
        }

        private bool GetPorts()
        {
            IList<string> ports = ArgumentParserUtil.Get("port");
            if (ports == null || ports.Count == 0)
            {
                ShowRemindMessageBox("请提供连接的端口！");

                Current?.Shutdown();
                return false;
            }

            IList<int> portNumbers = StringToInt(ports);
            // No message is shown here because StringToInt has already shown the port-format
            // error.
            if (portNumbers.Count == 0)
            {
                Current?.Shutdown();
                return false;
            }

            GlobalValues.Ports = portNumbers;
            return true;
        }

        private IList<int> StringToInt(IList<string> values)
        {
            List<int> results = new List<int>();
            try
            {

                // Int32.Parse throws on the first value that is not an integer, which ends the
                // loop. For ["abc"] the list stays empty, the port-format message is shown, and
                // GetPorts shuts down.
                values.ForEach(value =>
                {
                    results.Add(Int32.Parse(value));
                });

                if (results.Count == 0)
                {
                    throw new FormatException();
                }
            }
            catch (Exception)
            {
                ShowRemindMessageBox("端口格式错误！");
            }

            return results;
        }

        private void ShowRemindMessageBox(string content,bool isShowUrl = true)
        {
            string appendContent = "";

            if (isShowUrl)
            {
                appendContent = content + "\n具体参数定义及含义可点击确定按钮跳转查看";
            }

            // Choosing OK opens the parameter help page through the shell. Cancel just closes the
            // box.
            if (MessageBox.Show(appendContent, "Error", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {// 跳转到地址
                Process.Start("https://kb.example/pages/viewpage.action?pageId=88723712");
            }
        }

        private static void TryToKillProcess(Process process)
        {
            try
            {
                process.Kill();
            }
            catch (Exception ex)
            {
                // Kill failures are logged at info level and not rethrown.
                Log.Info("Failed to kill process: " + ex.Message);
            }
        }

        private void Launch()
        {
            this.MainWindow = new MainWindow();

            this.RegisterEvent();
            this.HideMainWindow();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            foreach (IExtension extension in _extensions)
            {
                // Each Detach runs inside TryExecute, so a failing Detach is logged and the
                // remaining extensions are still detached.
                this.TryExecute(() => extension.Detach(this));
            }

            base.OnExit(e);
        }


        private void HideMainWindow()
        {
            if(MainWindow != null)
            {
                MainWindow.Topmost = true;
                MainWindow.Activate();
                MainWindow.Visibility = Visibility.Hidden;
            }
        }

        private void RegisterEvent()
        {
            // Handlers are attached only while the window has not loaded yet, so its first
            // ContentRendered is not missed.
            if (MainWindow != null && !MainWindow.IsLoaded)
            {
                MainWindow.Closing += (sender, args) =>
                {
                    // Closing subscribers share the same CancelEventArgs. If any of them sets
                    // Cancel the window stays open; otherwise the whole application shuts down
                    // with exit code 0.
                    this.Closing?.Invoke(sender, args);

                    if (args.Cancel)
                        return;

                    this.Shutdown(0);
                };
                MainWindow.ContentRendered += (sender, args) =>
                {
                    this.IsUILoaded = true;

                    this.UILoaded?.Invoke(this, EventArgs.Empty);

                    // Focus and Ready are handed to DispatcherTask.Start rather than run inline.
                    // The IsReady check means Ready is raised at most once, even if
                    // ContentRendered fires again.
                    DispatcherTask.Start(() =>
                    {
                        Application.Current.MainWindow.Focus();
                        if (this.IsReady)
                            return;

                        this.IsReady = true;
                        this.Ready?.Invoke(this, EventArgs.Empty);
                    });
                }; 
            }
        }

        private void TryExecute(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                // Logging depends on LogExtension having been attached; before that the exception
                // is dropped.
                if (_extensions.OfType<LogExtension>().Any())
                {
                    Log.Error("Initialize Failed.", ex);
                }
            }
        }

        private void ShutDownWhenFail(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                if (_extensions.OfType<LogExtension>().Any())
                {
                    Log.Error("Startup Failed.", ex);
                }

                this.Shutdown();
            }
        }

        #region App UI Events

        public event EventHandler<CancelEventArgs> Closing;

        public event EventHandler UILoaded;

        public event EventHandler Ready;

        public bool IsReady { get; private set; }

        public bool IsUILoaded { get; private set; }

        #endregion

        #region App Lifetime Events

        public event EventHandler DisplayStarting;

        public event EventHandler DisplayStarted;

        public event EventHandler DisplayStopping;

        public event EventHandler DisplayStopped;

        public event EventHandler UserLogined;

        public event EventHandler UserLogout;

        #endregion

        /// <summary>
        /// The three explicit IAppLifeCycle events forward to Application's own Activated,
        /// Deactivated and Exit events, so interface subscribers are attached to the WPF events
        /// directly.
        /// </summary>
        event EventHandler IAppLifeCycle.Activated
        {
            add
            {
                this.Activated += value;
            }

            remove
            {
                this.Activated -= value;
            }
        }

        event EventHandler IAppLifeCycle.Deactivated
        {
            add
            {
                this.Deactivated += value;
            }

            remove
            {
                this.Deactivated -= value;
            }
        }

        event ExitEventHandler IAppLifeCycle.Exit
        {
            add
            {
                this.Exit += value;
            }

            remove
            {
                this.Exit -= value;
            }
        }
    }
}
