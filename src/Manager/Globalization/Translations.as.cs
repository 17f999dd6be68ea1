/*
 * Supplies one language's translations as a table of key and text pairs, held in a single property
 * of the static partial Translations class. Each read of the property builds the whole table anew.
 * Item1 of each pair is the lookup key and Item2 is the translated text. Some texts hold
 * composite-format placeholders that are meant to be filled in after lookup.
 */
using System;
namespace Manager.Globalization
{
	public static partial class Translations
	{
		/// <summary>
		/// The table holds no duplicate keys, and the entries are in ordinal key order. Nothing in
		/// the code checks either rule, so a key added out of place or twice is kept as written.
		/// Where a key contains XXX, the value has a numbered placeholder for each XXX, in the same
		/// order. For example, For_the_period_from_XXX_to_XXX uses {0} and then {1}, so formatting
		/// it with two dates puts the first date in {0} and the second in {1}.
		/// </summary>
		public static Tuple<string, string>[] @as
		{
			// There is no backing field, so every get allocates a new array and new tuples. A
			// caller may sort or overwrite its copy without changing what later reads return. The
			// cost is a fresh allocation of every entry on each access.
			get
			{
				// Tuples are immutable, so changes a caller makes to the array can only replace
				// whole entries, and only in that caller's own copy.
				return new Tuple<string, string>[]
				{
					new Tuple<string, string>("Account", "একাউন্ট"),
					new Tuple<string, string>("Address", "ঠিকনা"),
					new Tuple<string, string>("Amount", "ৰাশি"),
					new Tuple<string, string>("Assets", "সম্পত্তি"),
					new Tuple<string, string>("Back", "পিছলৈ"),
					new Tuple<string, string>("Balance", "বাকী"),
					new Tuple<string, string>("Billing_address", "ৰচিদৰ ঠিকনা"),
					new Tuple<string, string>("Cancel", "বাতিল"),
					new Tuple<string, string>("Create", "সৃষ্টি কৰক"),
					new Tuple<string, string>("Current", "বৰ্তমান"),
					new Tuple<string, string>("Date", "তাৰিখ"),
					new Tuple<string, string>("Debit", "ধাৰ"),
					new Tuple<string, string>("Delete", "বিলোপ"),
					new Tuple<string, string>("Description", "বৰ্ণনা"),
					new Tuple<string, string>("Donations", "দান-বৰঙণি"),
					new Tuple<string, string>("Due_date", "দিবলগীয়া তাৰিখ"),
					new Tuple<string, string>("Due_in_XXX_days", "{0} দিনৰ ভিতৰত দিবলগীয়া"),
					new Tuple<string, string>("Due_today", "আজি দিবলগীয়া"),
					new Tuple<string, string>("Due_tomorrow", "কাইলৈ দিবলগীয়া"),
					new Tuple<string, string>("Edit", "সম্পাদনা"),
					new Tuple<string, string>("Electricity", "বিদ্যুতৰ খৰচ"),
					new Tuple<string, string>("Entertainment", "মনোৰঞ্জনৰ খৰচ"),
					new Tuple<string, string>("Expenses", "ব্যয়সমূহ"),
					new Tuple<string, string>("Fax", "দূৰপত্ৰপ্ৰেৰক"),
					new Tuple<string, string>("For_the_period_from_XXX_to_XXX", "{0}ৰ পৰা {1} ৰ কালছোৱাৰ বাবে"),
					new Tuple<string, string>("From", "পৰা"),
					new Tuple<string, string>("Income", "আয়"),
					new Tuple<string, string>("Item", "সামগ্ৰী"),
					new Tuple<string, string>("Language", "ভাষা"),
					new Tuple<string, string>("Legal_fees", "আইনী খৰচ"),
					new Tuple<string, string>("Message_body", "মূল বাৰ্তা"),
					new Tuple<string, string>("Mobile_number", "ভ্ৰাম্যভাষ"),
					new Tuple<string, string>("Motor_vehicle_expenses", "যানবাহন সম্পৰ্কীয় ব্যয়"),
					new Tuple<string, string>("Name", "নাম"),
					new Tuple<string, string>("Narration", "অতিৰিক্ত বৰ্ণনা"),
					new Tuple<string, string>("Net_assets", "মুঠ সম্পত্তি"),
					new Tuple<string, string>("Net_profit_loss", "মুঠ লাভ (লোকচান)"),
					new Tuple<string, string>("New_account", "নতুন একাউন্ট"),
					new Tuple<string, string>("Next", "আগলৈ"),
					new Tuple<string, string>("No_due_date", "কোনো দিবলগীয়া তাৰিখ নাই"),
					new Tuple<string, string>("Notes", "বিশেষ দ্ৰষ্টব্য"),
					new Tuple<string, string>("Overdue_yesterday", "যোৱাকালিয়ে দিবলগীয়া আছিল"),
					new Tuple<string, string>("Paid_in_full", "সম্পূৰ্ণকৈ দিয়া হ&#x27;ল"),
					new Tuple<string, string>("Password", "প্ৰৱেশাঙ্ক"),
					new Tuple<string, string>("Print", "ছপা কৰক"),
					new Tuple<string, string>("Printing_and_stationery", "ছপা আৰু ষ্টেচনাৰী"),
					new Tuple<string, string>("Profit_and_loss_statement", "লাভ আৰু লোকচানৰ বিবৰণ"),
					new Tuple<string, string>("Qty", "প."),
					new Tuple<string, string>("Rent", "ভাড়া"),
					new Tuple<string, string>("Repairs_and_maintenance", "মেৰামতি আৰু চলন খৰচ"),
					new Tuple<string, string>("SelectFileFromYourComputer", "আপোনাৰ কম্পিউটাৰৰ পৰা ফাইল নিৰ্বাচন কৰক"),
					new Tuple<string, string>("Status", "স্থিতি"),
					new Tuple<string, string>("Subject", "বিষয়"),
					new Tuple<string, string>("Tax", "কৰ"),
					new Tuple<string, string>("Telephone", "দূৰভাষ"),
					new Tuple<string, string>("To", "লৈ"),
					new Tuple<string, string>("Total", "মুঠ"),
					new Tuple<string, string>("Total_XXX", "মুঠ {0}"),
					new Tuple<string, string>("Unit_price", "গোট মূল্য"),
					new Tuple<string, string>("Unnamed", "অনামী"),
					new Tuple<string, string>("Update", "সাম্প্ৰতিকীকৰণ"),
					new Tuple<string, string>("View", "চাওক")
				};
			}
		}
	}
}
