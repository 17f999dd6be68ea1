/*
 * Checks that the stored language setting selects the interface texts, and that applying a
 * language switches both Strings and default object names. Each test restores the neutral language
 * in finally so that later tests see English.
 */
using System;
using Manager.Globalization;
using Manager.Model;
using Manager.Query;
using Manager.Utilities;
using Xunit;

namespace Manager.Tests
{
	public class LanguageTests
	{
		[Fact]
		public void TheLanguageSettingIsReadFromTheBusinessList()
		{
			using (var folder = new TempFolder())
			{
				var data = new ApplicationData(folder.Path);
				// An empty folder gives Neutral, and so does an unknown stored code.
				Assert.Same(LanguageInfo.Neutral, data.GetLanguage());

				data.Put(Guid.Empty, new Model.Language { Key = Serialization.Language, Value = "xx" });
				Assert.Same(LanguageInfo.Neutral, new ApplicationData(folder.Path).GetLanguage());

				data.Put(Guid.Empty, new Model.Language { Key = Serialization.Language, Value = "th" });
				try
				{
					new ApplicationData(folder.Path).GetLanguage().Apply();
					Assert.Equal("บัญชี", Strings.Account);
				}
				finally
				{
					LanguageInfo.Neutral.Apply();
				}
			}
		}

		[Fact]
		public void InterfaceTextsFollowTheLanguageApplied()
		{
			try
			{
				LanguageInfo.Get("th").Apply();
				Assert.Equal("บัญชี", Strings.Account);
				Assert.Equal("เกินกำหนด 5 วัน", string.Format(Strings._XXX_days_overdue, 5));
				// A text with no translation falls back to English, as Convert does here and
				// NewCustomer and ClearedBalance do below.
				Assert.Equal("Convert", Strings.Convert);
				Assert.Equal("เพิ่มลูกค้าใหม่", new Customer().ToString());

				LanguageInfo.Get("as").Apply();
				Assert.Equal("একাউন্ট", Strings.Account);
				Assert.Equal("New Customer", Strings.NewCustomer);

				LanguageInfo.Get("de-CH").Apply();
				Assert.Equal("Konto", Strings.Account);
				Assert.Equal("Cleared balance", Strings.ClearedBalance);
			}
			finally
			{
				LanguageInfo.Neutral.Apply();
			}
			Assert.Equal("Account", Strings.Account);
			// Get returns null for a null or unknown code, whereas GetLanguage falls back to
			// Neutral.
			Assert.Null(LanguageInfo.Get(null));
			Assert.Null(LanguageInfo.Get("xx"));
		}
	}
}
