/*
 * Three static properties each return a table of pairs: Item1 is a key written in English-style
 * words, and Item2 is the text shown for that key in one script. The tables share no state,
 * because every getter builds a new array on each read. Callers may therefore sort or change the
 * array they get without affecting later reads, at the cost of one allocation per access. The
 * tables hold different sets of keys, so code that looks up a key must handle it being absent from
 * a given table; Password, for example, is in km and kn but not in kk.
 */
namespace Manager.Globalization
{
	using System;

	public static partial class Translations
	{
		/// <summary>
		/// This is the largest of the three tables. Besides plain labels, it holds time-span keys
		/// whose values contain a {0} placeholder.
		/// </summary>
		public static Tuple<string, string>[] kk
		{
			// The getter runs on every access and caches nothing, so two reads return two separate
			// arrays with equal contents.
			get
			{
				// Values for XXX_days, XxxHours and XxxMinutes are composite-format strings, so
				// string.Format("{0} сағ", 3) gives "3 сағ". Edits to these values must keep the
				// {0} for that call to insert the number. A repeated key would not be rejected
				// here, because this is a plain array rather than a dictionary.
				return new[]
				{
					Tuple.Create("_1_day", "1 күн"),
					Tuple.Create("Account", "Есепшот"),
					Tuple.Create("Address", "Мекен-жай"),
					Tuple.Create("Back", "Артқа"),
					Tuple.Create("Create", "жаса"),
					Tuple.Create("Credit", "кредит"),
					Tuple.Create("Date", "Күні"),
					Tuple.Create("Delete", "Кетіру"),
					Tuple.Create("Description", "Сипаттама"),
					Tuple.Create("Donations", "Құрмалдықтар"),
					Tuple.Create("Drawings", "Суреттер"),
					Tuple.Create("Due_date", "Төлемақының мерзімі"),
					Tuple.Create("Edit", "Редакциялау"),
					Tuple.Create("Electricity", "Электр"),
					Tuple.Create("EmailAddress", "Email мекенжай"),
					Tuple.Create("Entertainment", "Сауықтар"),
					Tuple.Create("Error", "Қате"),
					Tuple.Create("Expenses", "Шығындар"),
					Tuple.Create("Fax", "Факс"),
					Tuple.Create("From", "Дан"),
					Tuple.Create("General_ledger", "Жалпы кітап"),
					Tuple.Create("Hours", "Сағат"),
					Tuple.Create("Income", "Табыс"),
					Tuple.Create("Journal_entries", "Жазбаның журналы"),
					Tuple.Create("Journal_entry", "Жазбаның журналы"),
					Tuple.Create("Language", "Тіл"),
					Tuple.Create("Liabilities", "Міндеттемелер"),
					Tuple.Create("Login", "Кіру"),
					Tuple.Create("Logout", "Шығу"),
					Tuple.Create("Minutes", "Минут"),
					Tuple.Create("Mobile_number", "Телефон нөмірі"),
					Tuple.Create("Name", "аты"),
					Tuple.Create("Net_loss", "Таза шығын"),
					Tuple.Create("Net_profit", "Таза пайда"),
					Tuple.Create("Net_profit_loss", "Таза пайда (шығын)"),
					Tuple.Create("New_account", "Жаңа тіркелгі"),
					Tuple.Create("Next", "Келесі"),
					Tuple.Create("Payee", "Алушы"),
					Tuple.Create("Print", "Мөр"),
					Tuple.Create("Sales", "Сату"),
					Tuple.Create("Search", "Ізденіс"),
					Tuple.Create("Send_email", "Email"),
					Tuple.Create("Settings", "Параметрлер"),
					Tuple.Create("Status", "Мәртебе"),
					Tuple.Create("Subject", "Тақырып"),
					Tuple.Create("Telephone", "Телефон"),
					Tuple.Create("To", "үшін"),
					Tuple.Create("Today", "Бүгін"),
					Tuple.Create("Total", "Ортақ"),
					Tuple.Create("Until", "Дейін"),
					Tuple.Create("Update", "Жаңала"),
					Tuple.Create("View", "Көрініс"),
					Tuple.Create("XXX_days", "{0} күндердің"),
					Tuple.Create("XxxHours", "{0} сағ"),
					Tuple.Create("XxxMinutes", "{0} мин"),
				};
			}
		}

		public static Tuple<string, string>[] km
		{
			// Like kk, this getter builds a new array on every read.
			get
			{
				// This table includes report keys such as Aged_payables, Tax_summary and
				// Opening_balance, which kk lacks, and omits Login, which kk has.
				return new[]
				{
					Tuple.Create("Account", "គណនី"),
					Tuple.Create("Address", "អសយដ្ឋាន"),
					Tuple.Create("Aged_payables", "ចំណាយត្រូវបង់រយៈពេលយូ"),
					Tuple.Create("Aged_receivables", "ចំណូលត្រូវបង់រយៈពេលយូ"),
					Tuple.Create("Amount", "ចំនួន"),
					Tuple.Create("Amount_paid", "ចំនួនទូទាត់រួច"),
					Tuple.Create("Assets", "ទ្រព្យសកម្ម"),
					Tuple.Create("Balance", "សមតុល្យ"),
					Tuple.Create("Balance_due", "ចំនួនត្រូវទូទាត់"),
					Tuple.Create("Balance_sheet", "តារាងតុល្យការ"),
					Tuple.Create("Billing_address", "វិកយ័សយដ្ឋាន"),
					Tuple.Create("Cancel", "មិនត្រូវការ"),
					Tuple.Create("Chart_of_accounts", "តារាងគណនី"),
					Tuple.Create("Create", "បង្កើត"),
					Tuple.Create("Credit", "ឥណទាន"),
					Tuple.Create("Current", "បច្ចុប្បន្ន"),
					Tuple.Create("Date", "កាលបរិច្ឆេត"),
					Tuple.Create("Debit", "ឥណពន្ធ"),
					Tuple.Create("Delete", "លុបចោល"),
					Tuple.Create("Description", "ការពិពណ៌នា"),
					Tuple.Create("Due_date", "កាលបរិច្ឆេត\u200B បង់ប្រាក់"),
					Tuple.Create("Edit", "កែរ"),
					Tuple.Create("Equity", "ភាគលាភ"),
					Tuple.Create("Expenses", "ចំណាយ"),
					Tuple.Create("Fax", "ទូរសា"),
					Tuple.Create("From", "មកពី"),
					Tuple.Create("General_ledger", "សៀវភៅធំ"),
					Tuple.Create("Income", "ចំណូល"),
					Tuple.Create("Issue_date", "ថ្ងៃចេញ"),
					Tuple.Create("Liabilities", "បំណុល"),
					Tuple.Create("Logout", "ចាកចេញ"),
					Tuple.Create("Mobile_number", "ទូរសព្ទដៃ"),
					Tuple.Create("Name", "ឈ្មោះ"),
					Tuple.Create("Narration", "ការរៀបរាប់"),
					Tuple.Create("Net_assets", "ទ្រព្យសកម្មសុទ្ធ"),
					Tuple.Create("Net_profit_loss", "ចំណេញ\u200Bសុទ្ធ (ខាត)"),
					Tuple.Create("New_account", "គណនីថ្មី"),
					Tuple.Create("No_due_date", "កាលបរិច្ឆេត\u200B បង់ប្រាក់"),
					Tuple.Create("Notes", "កំំណត់សំគាល់"),
					Tuple.Create("Opening_balance", "សមតុល្យដើមគ្រា"),
					Tuple.Create("Password", "លេខសំងាត់"),
					Tuple.Create("Profit_and_loss_statement", "របាយការណ៍ ចំណេញ និង\u200B\u200B ខាត"),
					Tuple.Create("Reference", "យោង"),
					Tuple.Create("SalesInvoice", "វិកយ័បត្រ លក់"),
					Tuple.Create("Settings", "ការកំណត់"),
					Tuple.Create("Tax", "ពន្ធ"),
					Tuple.Create("Tax_liability", "បំពុលជា ពន្ធ"),
					Tuple.Create("Tax_summary", "សង្ខេបពន្ធ"),
					Tuple.Create("Telephone", "ទូរសព្ទ"),
					Tuple.Create("Total", "សរុប"),
					Tuple.Create("Total_equity", "សរុបទ្រព្យ"),
					Tuple.Create("View", "មើល"),
				};
			}
		}

		/// <summary>
		/// This is the smallest table. Every key in it also appears in kk or km (Login only in kk),
		/// so it adds no key of its own.
		/// </summary>
		public static Tuple<string, string>[] kn
		{
			get
			{
				// The array holds only the keys listed here, so a key from the other tables has no
				// entry in this one.
				return new[]
				{
					Tuple.Create("Assets", "ಆಸ್ತಿಗಳು"),
					Tuple.Create("Balance_sheet", "ಬ್ಯಾಲೆನ್ಸ್ ಶೀಟ್"),
					Tuple.Create("Billing_address", "ಬಿಲ್ಲಿಂಗ್ ವಿಳಾಸ"),
					Tuple.Create("Create", "ರಚಿಸಿ"),
					Tuple.Create("Date", "ದಿನಾಂಕ"),
					Tuple.Create("Delete", "ಅಳಿಸು"),
					Tuple.Create("Description", "ವಿವರಣೆ"),
					Tuple.Create("Edit", "ಸಂಪಾದಿಸಿ"),
					Tuple.Create("Expenses", "ವೆಚ್ಚ"),
					Tuple.Create("Income", "ಆದಾಯ"),
					Tuple.Create("Liabilities", "ಲಯಾಬಿಲಿಟೀಸ್"),
					Tuple.Create("Login", "ಲಾಗಿನ್"),
					Tuple.Create("Notes", "ಟಿಪ್ಪಣಿಗಳು"),
					Tuple.Create("Password", "ಪಾಸ್ವರ್ಡ್"),
					Tuple.Create("Profit_and_loss_statement", "ವರಮಾನ ಹೇಳಿಕೆಯನ್ನು"),
					Tuple.Create("SalesInvoice", "ಸರಕುಪಟ್ಟಿ"),
					Tuple.Create("Settings", "ಸೆಟ್ಟಿಂಗ್ಗಳು"),
				};
			}
		}
	}
}
