/*
 * Maps English key strings for accounting and interface terms to Malayalam display text, returned
 * as an array of key/value tuples from one static read-only property. Item1 of each tuple holds
 * the key and Item2 the Malayalam text. The getter builds the whole array again on every read, so
 * no state is kept between calls and no call order is needed. One value holds a composite format
 * item that a caller must fill in before showing it.
 */
using System;

namespace Manager.Globalization
{
    public static partial class Translations
    {
        /// <summary>
        /// Has a getter and no setter, so callers can read the table but cannot replace it. Several
        /// keys share the same Malayalam text, so looking up a key from its text does not give one
        /// answer. Description and Narration both map to വിവരണം, Item and Type both map to ഇനം,
        /// Contribution and Donations both map to സംഭാവന, and Bank_account and BankAccount both map
        /// to ബാങ്ക് അംഗത്വം.
        /// </summary>
        public static Tuple<string, string>[] ml
        {
            // Runs in full on each access with nothing cached. Two reads return two separate
            // arrays holding equal content, and each read allocates a new Tuple for every entry. A
            // caller that looks up many keys in a loop can read the property once into a local and
            // search that, rather than rebuilding the table for each key.
            get
            {
                // The returned array belongs to the caller. Writing a different tuple into one of
                // its slots changes only that copy, and the next read still gets the entries
                // below. Tuple members are read-only, so a single pair cannot be edited in place.
                // Keys are written in two styles: underscores, such as Tax_summary, and joined
                // words, such as CashSummary. Bank_account and BankAccount are separate entries,
                // and an ordinal string comparison treats them as different keys. The Includes_XXX
                // value contains the format item {0}. For example, string.Format with that value
                // and the argument "Tax" yields "ഉൾക്കൊള്ളുന്നു Tax". Calling string.Format with
                // the value and no argument throws a FormatException, because index 0 has nothing
                // to refer to. The other values contain no braces, so string.Format leaves them
                // unchanged if they pass through it.
                return new Tuple<string, string>[] {
                    new Tuple<string, string>("Account","വ്യാപാര ഇടപാട്\n"),
                    new Tuple<string, string>("AddLine","വരി ചേർക്കുക"),
                    new Tuple<string, string>("Address","വിലാസം"),
                    new Tuple<string, string>("Aged_payables","കൊടുക്കേണ്ടതായ"),
                    new Tuple<string, string>("Amount","തുക"),
                    new Tuple<string, string>("Amount_paid","കൊടുത്ത പണം"), 
                    new Tuple<string, string>("Are_you_sure","നിങ്ങൾക്ക് ഉറപ്പാണോ?"), 
                    new Tuple<string, string>("Assets","മുതല്‍ക്കൂട്ട്"), 
                    new Tuple<string, string>("Back","പിന്നോക്കം"), 
                    new Tuple<string, string>("Backup","ബാക്കപ്പ്"), 
                    new Tuple<string, string>("Balance","ബാക്കി"),
                    new Tuple<string, string>("Balance_due","ബാക്കി കിട്ടാനുള്ളത്‌"), 
                    new Tuple<string, string>("Balance_sheet","വരവുചെലവു വിവരപ്പട്ടിക"), 
                    new Tuple<string, string>("Bank_account","ബാങ്ക് അംഗത്വം"), 
                    new Tuple<string, string>("Bank_rule","ബാങ്ക് ചട്ടം"), 
                    new Tuple<string, string>("BankAccount","ബാങ്ക് അംഗത്വം"), 
                    new Tuple<string, string>("BankRules","ബാങ്ക് നിയമങ്ങൾ"), 
                    new Tuple<string, string>("Billing_address","വില്‌പനച്ചീട്ട്‌ മേല്‍വിലാസം"), 
                    new Tuple<string, string>("By","മൂലം"), 
                    new Tuple<string, string>("Cancel","റദ്ദാക്കുക"), 
                    new Tuple<string, string>("Cash_basis","പണം അടിസ്ഥാനത്തിൽ"), 
                    new Tuple<string, string>("CashSummary","പണം സംഗ്രഹം"), 
                    new Tuple<string, string>("ContactDetails","ബന്ധപ്പെടേണ്ട വിവരങ്ങൾ"), 
                    new Tuple<string, string>("Contribution","സംഭാവന"), 
                    new Tuple<string, string>("Create","സൃഷ്‌ടിക്കുക"), 
                    new Tuple<string, string>("Current","നിലവിലുള്ള"), 
                    new Tuple<string, string>("Customer","ഉപഭോക്താവ്"), 
                    new Tuple<string, string>("Customers","ഉപഭോക്താക്കൾ"), 
                    new Tuple<string, string>("CustomerStatement","ഉപഭോക്ത പ്രസ്താവന"), 
                    new Tuple<string, string>("Customize","ഇഷ്ടാനുസൃതമാക്കാം"), 
                    new Tuple<string, string>("Date","തീയതി"), 
                    new Tuple<string, string>("Days","ദിവസങ്ങൾ"), 
                    new Tuple<string, string>("Delete","നീക്കം ചെയ്യുക"), 
                    new Tuple<string, string>("Description","വിവരണം"), 
                    new Tuple<string, string>("Discount","കിഴിവ്"), 
                    new Tuple<string, string>("Donations","സംഭാവന"), 
                    new Tuple<string, string>("Edit","തിരുത്തുക"), 
                    new Tuple<string, string>("Electricity","വൈദ്യുതി"), 
                    new Tuple<string, string>("Employee","ജീവനക്കാരൻ"), 
                    new Tuple<string, string>("Employees","ജീവനക്കാർ"), 
                    new Tuple<string, string>("Empty","ഒഴിഞ്ഞ"), 
                    new Tuple<string, string>("Entertainment","വിനോദം"), 
                    new Tuple<string, string>("Equity","ഓഹരി"), 
                    new Tuple<string, string>("Error","പിശക്"), 
                    new Tuple<string, string>("Expenses","ചിലവുകള്‍"), 
                    new Tuple<string, string>("Fax","ഫാക്സ്"), 
                    new Tuple<string, string>("FullAccess","പൂർണ്ണ പ്രവേശനം"), 
                    new Tuple<string, string>("Inactive","നിഷ്ക്രിയമാണ്"), 
                    new Tuple<string, string>("Includes_XXX","ഉൾക്കൊള്ളുന്നു {0}"), 
                    new Tuple<string, string>("Income","വരുമാനം"), 
                    new Tuple<string, string>("Interest_received","പലിശ ലഭിച്ചു"), 
                    new Tuple<string, string>("Issue_date","പുറപ്പെടുവിക്കുന്ന തീയതി"), 
                    new Tuple<string, string>("Item","ഇനം"), 
                    new Tuple<string, string>("Language","ഭാഷ"), 
                    new Tuple<string, string>("Large","വലിയ"), 
                    new Tuple<string, string>("Less","കുറവ്"), 
                    new Tuple<string, string>("Liabilities","ബാധ്യതകള്‍"), 
                    new Tuple<string, string>("LimitedAccess","പരിമിതമായപ്രവേശനം"), 
                    new Tuple<string, string>("LockDate","പൂട്ട് തീയതി"), 
                    new Tuple<string, string>("Login","പ്രവേശിക്കൽ"), 
                    new Tuple<string, string>("Logout","പുറത്തിറങ്ങുക"), 
                    new Tuple<string, string>("Medium","ഇടത്തരം"), 
                    new Tuple<string, string>("Mobile_number","മൊബൈൽ"), 
                    new Tuple<string, string>("Motor_vehicle_expenses","മോട്ടോർ വാഹന ചെലവുകൾ"), 
                    new Tuple<string, string>("Name","പേര്‌"), 
                    new Tuple<string, string>("Narration","വിവരണം"), 
                    new Tuple<string, string>("Net_loss","മൊത്ത നഷ്ടം"), 
                    new Tuple<string, string>("Net_profit","മൊത്ത ലാഭം"), 
                    new Tuple<string, string>("NetSales","അറ്റ വിൽപ്പന"), 
                    new Tuple<string, string>("New_account","പുതിയ അംഗത്വം"), 
                    new Tuple<string, string>("NewBankRule","പുതിയ ബാങ്ക് ചട്ടം"), 
                    new Tuple<string, string>("NewCustomer","പുതിയ ഉപഭോക്താവ്"), 
                    new Tuple<string, string>("NewUser","പുതിയ ഉപയോക്താവ്"), 
                    new Tuple<string, string>("Next","അടുത്തത്"), 
                    new Tuple<string, string>("None","ഒന്നുമല്ലാത്തത്"), 
                    new Tuple<string, string>("NoTax","നികുതിയില്ല"), 
                    new Tuple<string, string>("Notes","കുറിപ്പുകൾ"), 
                    new Tuple<string, string>("Opening_balance","തുടക്ക സംഖ്യ"), 
                    new Tuple<string, string>("Optional","ഐച്ഛികം"), 
                    new Tuple<string, string>("Overdue","അവധികഴിഞ്ഞ"), 
                    new Tuple<string, string>("Password","അടയാളവാക്യം"), 
                    new Tuple<string, string>("Payee","പണം സ്വീകരിക്കുന്നയാൾ"), 
                    new Tuple<string, string>("Payments","പണം കൊടുക്കലുകൾ"), 
                    new Tuple<string, string>("Popular","പ്രശസ്തമായ"), 
                    new Tuple<string, string>("Position","സ്ഥാനം"), 
                    new Tuple<string, string>("Print","അച്ചടിക്കുക"), 
                    new Tuple<string, string>("Printing_and_stationery","അച്ചടി, സ്റ്റേഷനറി"), 
                    new Tuple<string, string>("Profit","ലാഭം"), 
                    new Tuple<string, string>("Profit_and_loss_statement","ലാഭനഷ്ടവിവരണം"), 
                    new Tuple<string, string>("PurchaseCost","വാങ്ങൽ ചെലവ്"), 
                    new Tuple<string, string>("Qty","അളവ്"), 
                    new Tuple<string, string>("Rate","നിരക്ക്"), 
                    new Tuple<string, string>("ReceiveMoney","പണം സ്വീകരിക്കുക"), 
                    new Tuple<string, string>("Reference","അവലംബം"), 
                    new Tuple<string, string>("Refund","തിരികെകൊടുക്കുക"), 
                    new Tuple<string, string>("Rent","വാടക"), 
                    new Tuple<string, string>("Reports","റിപ്പോർട്ടുകൾ"), 
                    new Tuple<string, string>("Sales","വിൽപ്പന"), 
                    new Tuple<string, string>("SalesInvoice","വിൽപ്പന വികയപതം"), 
                    new Tuple<string, string>("Search","തിരയൽ"), 
                    new Tuple<string, string>("Settings","ക്രമീകരണങ്ങൾ"), 
                    new Tuple<string, string>("Small","ചെറിയ"), 
                    new Tuple<string, string>("SpendMoney","പണം ചെലവഴിക്കുക"), 
                    new Tuple<string, string>("Statement","പ്രസ്താവന"), 
                    new Tuple<string, string>("Status","സ്ഥിതി"), 
                    new Tuple<string, string>("Subject","വിഷയം"), 
                    new Tuple<string, string>("Summary","സംഗ്രഹം"), 
                    new Tuple<string, string>("Supplier","വിതരണക്കാരൻ"), 
                    new Tuple<string, string>("Suppliers","വിതരണക്കാർ"), 
                    new Tuple<string, string>("Tax","നികുതി"), 
                    new Tuple<string, string>("Tax_liability","നികുതി ബാധ്യത"), 
                    new Tuple<string, string>("Tax_summary","നികുതി സംഗ്രഹം"), 
                    new Tuple<string, string>("Telephone","ടെലഫോൺ"), 
                    new Tuple<string, string>("Title","തലക്കെട്ട്"), 
                    new Tuple<string, string>("Today","ഇന്ന്"), 
                    new Tuple<string, string>("Total","മൊത്തം"), 
                    new Tuple<string, string>("TotalContributions","മൊത്തം സംഭാവനകൾ"), 
                    new Tuple<string, string>("Transaction","ഇടപാട്"), 
                    new Tuple<string, string>("Transactions","ഇടപാടുകൾ"), 
                    new Tuple<string, string>("TransferMoney","പണം കൈമാറ്റം"), 
                    new Tuple<string, string>("Trial_balance","ട്രയൽ ബാലൻസ്"), 
                    new Tuple<string, string>("Type","ഇനം"), 
                    new Tuple<string, string>("Undo","പഴയപടിയാക്കാൻ"), 
                    new Tuple<string, string>("Unit_price","യൂണിറ്റ് വില"), 
                    new Tuple<string, string>("Unnamed","നാമമില്ലാത്ത"), 
                    new Tuple<string, string>("Until","നാൾവരെ"), 
                    new Tuple<string, string>("Update","പരിഷ്കരണം"), 
                    new Tuple<string, string>("User","ഉപയോക്താവ്"), 
                    new Tuple<string, string>("UserPermissions","ഉപയോക്തൃ അനുമതി"), 
                    new Tuple<string, string>("Users","ഉപയോക്താക്കൾ"), 
                    new Tuple<string, string>("View","കാണുക"), 
                };
            }
        }
    }
}
