using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Threading;
using Sytazo.Composition;
using Sytazo.Windows;
using Sytazo.Windows.Localization;
using Sytazo.Windows.Threading;
using Sytazo.EasiQuiz.UI;
using Log = Sytazo.IO.Log;


namespace Sytazo.EasiQuiz
{
	public class App : System.Windows.Application, IAppLifeCycle
	{
		public event EventHandler<System.ComponentModel.CancelEventArgs> Closing;

		public event EventHandler UILoaded;

		public event EventHandler Ready;

		public App()
		{
			this._extensions = new List<IExtension>();
			this.InitializeComponent();
		}

		public bool IsReady { get; private set; }

		public bool IsUILoaded { get; private set; }

		protected override void OnStartup(StartupEventArgs e)
		{
			Process thisProc = Process.GetCurrentProcess();
			Process[] array = Process.GetProcessesByName(thisProc.ProcessName);
			bool flag = array.Length > 1;
			if (flag)
			{
				foreach (Process process in from p in array
				where p.Id != thisProc.Id
				select p)
				{
					Log.Info(string.Format("To kill running server: pid = {0}", process.Id));
					App.TryToKillProcess(process);
				}
			}
			base.OnStartup(e);
			this.ShutDownWhenFail(delegate()
			{
				Action<IExtension> addAndAttachExtension = delegate(IExtension extension)
				{
					extension.Attach(this);
					this._extensions.Add(extension);
				};
				Container.Current = new MefContainerAdapter(new MefExportedTypeDetector().CompositionContainer);
				Container.Current.Set<IAppLifeCycle>(this);
				Container.Current.Set<ITypeDetector>(new TypeDetector());
				addAndAttachExtension(new CultureExtension());
				addAndAttachExtension(new ApiExtension());
				addAndAttachExtension(new LogExtension());
				ITypeDetector typeDetector = Container.Current.Get<ITypeDetector>();
				typeDetector.OnTypeDetected<IModule>(delegate(IModule module)
				{
					module.Initialize();
				}, (Type t) => t.IsDefined(typeof(ModuleAttribute), true), false);
				typeDetector.Detect(typeof(QuizModule).Assembly);
				this.Launch();
			});
		}

		private static void TryToKillProcess(Process process)
		{
			try
			{
				process.Kill();
			}
			catch (Exception ex)
			{
				Log.Info("Failed to kill process: " + ex.Message);
			}
		}

		private void Launch()
		{
			base.MainWindow = new MainWindow();
			this.RegisterEvent();
			this.HideMainWindow();
		}

		protected override void OnExit(ExitEventArgs e)
		{
			foreach (IExtension extension in this._extensions)
			{
				this.TryExcecute(delegate()
				{
					extension.Detach(this);
				});
			}
			base.OnExit(e);
		}

		private void HideMainWindow()
		{
			bool flag = base.MainWindow != null;
			if (flag)
			{
				base.MainWindow.Topmost = true;
				base.MainWindow.Activate();
				base.MainWindow.Visibility = System.Windows.Visibility.Hidden;
			}
		}

		private void RegisterEvent()
		{
			bool flag = base.MainWindow != null && !base.MainWindow.IsLoaded;
			if (flag)
			{
				base.MainWindow.Closing += delegate(object sender, System.ComponentModel.CancelEventArgs args)
				{
					if (this.Closing != null)
					{
						this.Closing(sender, args);
					}
					bool cancel = args.Cancel;
					if (!cancel)
					{
						this.Shutdown(0);
					}
				};
				base.MainWindow.ContentRendered += delegate(object sender, EventArgs args)
				{
					this.IsUILoaded = true;
					if (this.UILoaded != null)
					{
						this.UILoaded(this, EventArgs.Empty);
					}
					DispatcherTask.Start(delegate
					{
						this.MainWindow.Focus();
						bool isReady = this.IsReady;
						if (!isReady)
						{
							this.IsReady = true;
							if (this.Ready != null)
							{
								this.Ready(this, EventArgs.Empty);
							}
						}
					});
				};
				base.DispatcherUnhandledException += delegate(object sender, DispatcherUnhandledExceptionEventArgs args)
				{
					string text = args.Exception.Message + "\n详细信息\n" + args.Exception.StackTrace;
					MessageBox.Show(text, "UnhandledException");
					Log.Fatal(text);
					args.Handled = true;
				};
			}
		}

		private void TryExcecute(Action action)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				bool flag = this._extensions.OfType<LogExtension>().Any<LogExtension>();
				if (flag)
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
				bool flag = this._extensions.OfType<LogExtension>().Any<LogExtension>();
				if (flag)
				{
					Log.Error("Startup Failed.", ex);
				}
				this.Shutdown();
			}
		}

		public event EventHandler DisplayStarting;

		public event EventHandler DisplayStarted;

		public event EventHandler DisplayStopping;

		public event EventHandler DisplayStopped;

		public event EventHandler UserLogined;

		public event EventHandler UserLogout;

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent()
		{
			bool contentLoaded = this._contentLoaded;
			if (!contentLoaded)
			{
				this._contentLoaded = true;
				System.Uri resourceLocator = new System.Uri("/EasiQuiz;component/app.xaml", UriKind.Relative);
				System.Windows.Application.LoadComponent(this, resourceLocator);
			}
		}

		[System.STAThread]
		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public static void Main()
		{
			App app = new App();
			app.InitializeComponent();
			app.Run();
		}

		event EventHandler IAppLifeCycle.Activated
		{
			add
			{
				base.Activated += value;
			}
			remove
			{
				base.Activated -= value;
			}
		}

		event EventHandler IAppLifeCycle.Deactivated
		{
			add
			{
				base.Deactivated += value;
			}
			remove
			{
				base.Deactivated -= value;
			}
		}

		event ExitEventHandler IAppLifeCycle.Exit
		{
			add
			{
				base.Exit += value;
			}
			remove
			{
				base.Exit -= value;
			}
		}

		private readonly List<IExtension> _extensions;

		private bool _contentLoaded;
	}
}


namespace Sytazo.EasiQuiz.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				bool flag = object.ReferenceEquals(Resources.resourceMan, null);
				if (flag)
				{
					ResourceManager resourceManager = new ResourceManager("Sytazo.EasiQuiz.Properties.Resources", typeof(Resources).Assembly);
					Resources.resourceMan = resourceManager;
				}
				return Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}
	}
}

namespace Sytazo.EasiQuiz.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.8.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

		public static Settings Default
		{
			get
			{
				return Settings.defaultInstance;
			}
		}
	}
}

namespace Sytazo.EasiQuiz.Localizations
{
	/// <summary>Class for stateing the company information</summary>
	[CompiledLanguage("Lang.App.Title", "EasiNote")]
	[CompiledLanguage("Lang.App.Company", "Northwind Learning Inc.")]
	[CompiledLanguage("Lang.App.Copyright", "Copyright © 2011-2017 Northwind Learning Inc., All Rights Reserved.")]
	[CompiledLanguage("Lang.App.DllException", "Program files are missing or incorrect, please go to the official website to download and install again\r\nhttps://downloads.example/")]
	internal class en_US
	{
	}

	/// <summary>Class for stateing the company information</summary>
	[CompiledLanguage("Lang.App.Title", "EasiNote")]
	[CompiledLanguage("Lang.App.Company", "Northwind Learning Inc.")]
	[CompiledLanguage("Lang.App.Copyright", "Copyright © 2011-2017 Northwind Learning Inc., All Rights Reserved.")]
	[CompiledLanguage("Lang.App.DllException", "Program files are missing or incorrect, please go to the official website to download and install again\r\nhttps://downloads.example/")]
	internal class en_GB
	{
	}

	/// <summary>公司信息</summary>
	[CompiledLanguage("Lang.App.Title", "EasiNote")]
	[CompiledLanguage("Lang.App.Company", "北风教育公司")]
	[CompiledLanguage("Lang.App.Copyright", "© 2011-2017 北风教育公司。保留所有权利。")]
	[CompiledLanguage("Lang.App.DllException", "程序文件缺失或错误，请至官网重新下载安装\r\nhttps://downloads.example/")]
	internal class zh_CHS
	{
	}

	/// <summary>公司信息</summary>
	[CompiledLanguage("Lang.App.Title", "EasiNote")]
	[CompiledLanguage("Lang.App.Company", "北風教育公司")]
	[CompiledLanguage("Lang.App.Copyright", "© 2011-2017 北風教育公司。保留所有權利。")]
	[CompiledLanguage("Lang.App.DllException", "程式檔缺失或錯誤，請至官網重新下載安裝\r\nhttps://downloads.example/")]
	internal class zh_CHT
	{
	}

	internal class CompiledLanguageSource : ILanguageSource
	{
		public IEnumerable<Language> GetLanguages()
		{
			yield return new Language(new CultureInfo("zh-CHS"), new CompiledLanguageSource.CompiledLanguageReader(typeof(zh_CHS)));
			yield break;
		}

		public CompiledLanguageSource()
		{
		}

		private class CompiledLanguageReader : ILanguageReader
		{
			internal CompiledLanguageReader(Type langType)
			{
				this._langType = langType;
			}

			public Dictionary<string, string> Read(CultureInfo culture)
			{
				return (from a in this._langType.GetCustomAttributes(typeof(CompiledLanguageAttribute), false).OfType<CompiledLanguageAttribute>()
				select a).ToDictionary((CompiledLanguageAttribute a) => a.Key, (CompiledLanguageAttribute a) => a.Value);
			}

			private readonly Type _langType;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	internal class CompiledLanguageAttribute : Attribute
	{
		internal string Key { get; set; }

		internal string Value { get; set; }

		internal CompiledLanguageAttribute(string key, string value)
		{
			this.Key = key;
			this.Value = value;
		}
	}
}

internal static class __AssemblyInfo__
{
	internal const string Version = "5.1.4";
}

namespace Sytazo.EasiQuiz
{
	internal interface IExtension
	{
		void Attach(App app);

		void Detach(App app);
	}

	internal interface IExtensionCollection
	{
		void Add(IExtension extension);

		void Remove(IExtension extension);
	}
}
