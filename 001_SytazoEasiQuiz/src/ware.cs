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
	public partial class App : System.Windows.Application, IAppLifeCycle
	{
		private static void KillOtherInstances()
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
		}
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
