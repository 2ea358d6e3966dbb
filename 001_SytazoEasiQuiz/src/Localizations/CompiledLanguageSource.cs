/*
 * Supplies language strings built into the assembly. Each culture class carries its key/value
 * pairs as CompiledLanguage attributes, and a reader turns one class's attributes into a
 * dictionary by reflection. GetLanguages pairs a culture with a reader over its class, so the
 * strings are read only when that reader's Read is called.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Sytazo.Windows.Localization;

namespace Sytazo.EasiQuiz.Localizations
{
	/// <summary>Class for stating the company information</summary>
	[CompiledLanguage("Lang.App.Title", "EasiNote")]
	[CompiledLanguage("Lang.App.Company", "Northwind Learning Inc.")]
	[CompiledLanguage("Lang.App.Copyright", "Copyright © 2011-2017 Northwind Learning Inc., All Rights Reserved.")]
	[CompiledLanguage("Lang.App.DllException", "Program files are missing or incorrect, please go to the official website to download and install again\r\nhttps://downloads.example/")]
	internal class en_US
	{
	}

	/// <summary>Class for stating the company information</summary>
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
			// The sequence holds one entry, zh-CHS, backed by the zh_CHS class's attributes.
			yield return new Language(new CultureInfo("zh-CHS"), new CompiledLanguageSource.CompiledLanguageReader(typeof(zh_CHS)));
		}

		private class CompiledLanguageReader : ILanguageReader
		{
			internal CompiledLanguageReader(Type langType)
			{
				this._langType = langType;
			}

			public Dictionary<string, string> Read(CultureInfo culture)
			{
				// The culture argument is not consulted; the result depends only on the type given
				// to the constructor. ToDictionary throws ArgumentException if two attributes on
				// one class share a key, so each key may appear once per class.
				return this._langType.GetCustomAttributes(typeof(CompiledLanguageAttribute), false).OfType<CompiledLanguageAttribute>()
					.ToDictionary(a => a.Key, a => a.Value);
			}

			private readonly Type _langType;
		}
	}

	/// <summary>
	/// AllowMultiple lets one class carry several key/value attributes; without it the four
	/// attributes on each culture class would not compile.
	/// </summary>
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
