/*
 * Supplies one fixed table of pairs that map an identifier key to a Somali phrase for an
 * accounting interface, covering report titles, ledger terms, overdue labels and buttons. The only
 * member is a static read-only property whose getter builds the array from string literals and
 * returns it, so there is no shared state and no call order to respect. Each pair carries the key
 * in Item1 and the translated text in Item2. Some texts hold composite-format placeholders such as
 * {0} that a caller fills in with string.Format before showing them, and several hold HTML
 * character references that are stored as literal text.
 */
namespace Manager.Globalization
{
    public static partial class Translations
    {
        /// <summary>
        /// Exposes the table as an array of Tuple&lt;string, string&gt;, with the lookup key in
        /// Item1 and the phrase in Item2. Because the type is a static partial class, more members
        /// of Translations can be declared in other partial declarations while this one only adds
        /// this property. Keys mostly follow the English wording with underscores or run-together
        /// words, and the word XXX inside a key marks a spot where the value has a numbered
        /// placeholder. Every key and value is a non-null literal, so a caller never has to handle
        /// null for either item.
        /// </summary>
        public static System.Tuple<string, string>[] so
        {
            // Has no backing field: every read runs the array initializer again and returns a new
            // array with new Tuple objects. A caller that sorts, replaces or clears elements
            // changes only its own copy, and the next read still returns the full literal table.
            // The cost is one array plus one tuple per entry on every access, so a caller doing
            // repeated lookups in a loop would read the property once and keep the result. Tuple
            // items are read-only, so an entry's text cannot be changed in place either.
            get
            {
                // Keys with XXX map to format strings, so the argument count must match the
                // highest placeholder index. For example, string.Format with the
                // For_the_period_from_XXX_to_XXX text and two dates gives "Xiliga Laga Bilaabo"
                // followed by the first date, "Ilaa", then the second date, while passing only one
                // argument throws FormatException. Sequences such as &#x27; and &#39; stay as
                // those literal characters in the string and only show as an apostrophe when the
                // text is read as HTML. Trailing and doubled spaces inside values are part of the
                // stored text and come through unchanged when a value is compared or concatenated.
                return new System.Tuple<string, string>[] {
                    new System.Tuple<string, string>(
                        "_1_30_days_overdue",
                        "Deyn Ku Bislaato 1-30 maalmood."
                    ),
                    new System.Tuple<string, string>(
                        "_31_60_days_overdue",
                        "Deyn Ku Bislaato 31-60 maalmood."
                    ),
                    new System.Tuple<string, string>(
                        "_61_90_days_overdue",
                        "Deyn Ku Bislaato 61-90 maalmood."
                    ),
                    new System.Tuple<string, string>(
                        "_90plus_days_overdue",
                        "Deyn Ku Bislaato 90 + Maalmood."
                    ),
                    new System.Tuple<string, string>(
                        "_XXX_days_overdue",
                        "Deyn Ku Bislaato{0} Malmood"
                    ),
                    new System.Tuple<string, string>(
                        "Account",
                        "Koonto"
                    ),
                    new System.Tuple<string, string>(
                        "Accounts_payable",
                        "Deyn Lagugu Leeyahay"
                    ),
                    new System.Tuple<string, string>(
                        "Accounts_receivable",
                        "Deyn Kaa Maqan"
                    ),
                    new System.Tuple<string, string>(
                        "Address",
                        "Ciwaan"
                    ),
                    new System.Tuple<string, string>(
                        "Aged_payables",
                        "Da&#x27;da Deynta Lagugu  Leeyahay"
                    ),
                    new System.Tuple<string, string>(
                        "Aged_receivables",
                        "Da&#x27;da Deynta Kaa Maqan"
                    ),
                    new System.Tuple<string, string>(
                        "Amount",
                        "Cadad"
                    ),
                    new System.Tuple<string, string>(
                        "Amount_paid",
                        "Cadad Lacageed Oo La Bixiyay"
                    ),
                    new System.Tuple<string, string>(
                        "Are_you_sure",
                        "Ma Huntaa?"
                    ),
                    new System.Tuple<string, string>(
                        "As_at_XXX",
                        "Sida {0}"
                    ),
                    new System.Tuple<string, string>(
                        "Assets",
                        "Handtida"
                    ),
                    new System.Tuple<string, string>(
                        "Back",
                        "Danbe"
                    ),
                    new System.Tuple<string, string>(
                        "Balance",
                        "Dheelli Tiran"
                    ),
                    new System.Tuple<string, string>(
                        "Balance_due",
                        "Dheelli Tirid Xiligeedi La joogo"
                    ),
                    new System.Tuple<string, string>(
                        "Balance_sheet",
                        "Warqada Dheelitirka"
                    ),
                    new System.Tuple<string, string>(
                        "Bank_account",
                        "Koontada Baanka"
                    ),
                    new System.Tuple<string, string>(
                        "Billing_address",
                        "Cinwaanka Laga Helo Ganacsiga"
                    ),
                    new System.Tuple<string, string>(
                        "BusinessDetails",
                        "Faahfaahinta Meherada"
                    ),
                    new System.Tuple<string, string>(
                        "BusinessLogo",
                        "Astaanta Meherada"
                    ),
                    new System.Tuple<string, string>(
                        "Cancel",
                        "Jooji"
                    ),
                    new System.Tuple<string, string>(
                        "Cash_basis",
                        "Ku Salaysan Lacag Naqdiya"
                    ),
                    new System.Tuple<string, string>(
                        "Chart_of_accounts",
                        "Taxanaha Koonto Xisaabeedyada"
                    ),
                    new System.Tuple<string, string>(
                        "Closing_balance",
                        "Dheelli Tir Ay Xisaabta Ku Xirantay"
                    ),
                    new System.Tuple<string, string>(
                        "Create",
                        "Samee"
                    ),
                    new System.Tuple<string, string>(
                        "Credit",
                        "Bidix Ka Dheelli Tirma"
                    ),
                    new System.Tuple<string, string>(
                        "Current",
                        "Socoto"
                    ),
                    new System.Tuple<string, string>(
                        "Customer",
                        "Iibsade"
                    ),
                    new System.Tuple<string, string>(
                        "Customers",
                        "Iibsade"
                    ),
                    new System.Tuple<string, string>(
                        "CustomerStatements",
                        "Warbixinta Iibsadaha "
                    ),
                    new System.Tuple<string, string>(
                        "Customize",
                        "Qaabee"
                    ),
                    new System.Tuple<string, string>(
                        "Date",
                        "Taariikh"
                    ),
                    new System.Tuple<string, string>(
                        "Debit",
                        "Midig Ka Dheelli Tirma"
                    ),
                    new System.Tuple<string, string>(
                        "Delete",
                        "Baabi&#x27;i"
                    ),
                    new System.Tuple<string, string>(
                        "Description",
                        "Faahfaahin"
                    ),
                    new System.Tuple<string, string>(
                        "Due_date",
                        "Xilliga Leyska Rabo Deynta"
                    ),
                    new System.Tuple<string, string>(
                        "Due_in_XXX_days",
                        "Inta Maalmood Oo Deynta  Layska rabo {0} Malmood"
                    ),
                    new System.Tuple<string, string>(
                        "Due_today",
                        "Maanta Ayaa Layska Rabaa Deyntan"
                    ),
                    new System.Tuple<string, string>(
                        "Due_tomorrow",
                        "Berri Ayaa Deyntan La Rabaa In La Helo"
                    ),
                    new System.Tuple<string, string>(
                        "Edit",
                        "Fur"
                    ),
                    new System.Tuple<string, string>(
                        "Empty",
                        "Madhan"
                    ),
                    new System.Tuple<string, string>(
                        "Equity",
                        "Hantida Mulkiilaha"
                    ),
                    new System.Tuple<string, string>(
                        "Error",
                        "Khalad"
                    ),
                    new System.Tuple<string, string>(
                        "Expenses",
                        "Qarashaadka"
                    ),
                    new System.Tuple<string, string>(
                        "Fax",
                        "Fakis"
                    ),
                    new System.Tuple<string, string>(
                        "For_the_period_from_XXX_to_XXX",
                        "Xiliga Laga Bilaabo {0} Ilaa {1}"
                    ),
                    new System.Tuple<string, string>(
                        "From",
                        "Ka Timid"
                    ),
                    new System.Tuple<string, string>(
                        "General_ledger",
                        "Koonto Xisaabeedyo Guud"
                    ),
                    new System.Tuple<string, string>(
                        "General_Ledger_Summary",
                        "Soo Ururinta Diiwaqanka Guud"
                    ),
                    new System.Tuple<string, string>(
                        "Group",
                        "Koox"
                    ),
                    new System.Tuple<string, string>(
                        "Hours",
                        "Saacado"
                    ),
                    new System.Tuple<string, string>(
                        "Income",
                        "Dakhliga"
                    ),
                    new System.Tuple<string, string>(
                        "Inventory_on_hand",
                        "Alaabta La Hayo"
                    ),
                    new System.Tuple<string, string>(
                        "Invoice",
                        "Qaansheeg"
                    ),
                    new System.Tuple<string, string>(
                        "InvoiceNumber",
                        "Numbarka  Qaansheegta"
                    ),
                    new System.Tuple<string, string>(
                        "Issue_date",
                        "Taariikhday Soo Baxday"
                    ),
                    new System.Tuple<string, string>(
                        "Journal_entries",
                        "Isku Dheelli Tirka Koonto Xisaabeedyada"
                    ),
                    new System.Tuple<string, string>(
                        "Language",
                        "Afka"
                    ),
                    new System.Tuple<string, string>(
                        "Less",
                        "Ka Jar"
                    ),
                    new System.Tuple<string, string>(
                        "Liabilities",
                        "Deynmaha"
                    ),
                    new System.Tuple<string, string>(
                        "Login",
                        "Galid"
                    ),
                    new System.Tuple<string, string>(
                        "Logout",
                        "Ka Bax"
                    ),
                    new System.Tuple<string, string>(
                        "Minutes",
                        "Daqiiqado"
                    ),
                    new System.Tuple<string, string>(
                        "Mobile_number",
                        "Moobil"
                    ),
                    new System.Tuple<string, string>(
                        "Name",
                        "Magaca"
                    ),
                    new System.Tuple<string, string>(
                        "Narration",
                        "Fahfaahin"
                    ),
                    new System.Tuple<string, string>(
                        "Net_assets",
                        "Hantida Oo Saafi Ah"
                    ),
                    new System.Tuple<string, string>(
                        "Net_loss",
                        "Khasaare"
                    ),
                    new System.Tuple<string, string>(
                        "Net_movement",
                        "Hantida Dhaqdhaqaqda Ee Saafiga Ah"
                    ),
                    new System.Tuple<string, string>(
                        "Net_profit",
                        "Faa&#39;iido"
                    ),
                    new System.Tuple<string, string>(
                        "Net_profit_loss",
                        "Faa&#x27;ido Saafi Ah (Ama Khasaaro)"
                    ),
                    new System.Tuple<string, string>(
                        "New_account",
                        "Koonto Cusub"
                    ),
                    new System.Tuple<string, string>(
                        "NewCustomer",
                        "Iibsade Cusub"
                    ),
                    new System.Tuple<string, string>(
                        "NewGroup",
                        "Koox Cusub"
                    ),
                    new System.Tuple<string, string>(
                        "NewSalesInvoice",
                        "Qaansheeg Cusub"
                    ),
                    new System.Tuple<string, string>(
                        "NewSupplier",
                        "Iibiye Cusub"
                    ),
                    new System.Tuple<string, string>(
                        "No_due_date",
                        "Wali Lama Gaarin Xilliga Bixinta Deyntan"
                    ),
                    new System.Tuple<string, string>(
                        "Notes",
                        "Warbixin Kooban"
                    ),
                    new System.Tuple<string, string>(
                        "Opening_balance",
                        "Dheelli Tirka Lagu Furay Xisaabta"
                    ),
                    new System.Tuple<string, string>(
                        "OrderNumber",
                        "Numbarka Dalabka "
                    ),
                    new System.Tuple<string, string>(
                        "Overdue_yesterday",
                        "Shalay Ayey Aheyd Xilliga Bixinta Deyntan"
                    ),
                    new System.Tuple<string, string>(
                        "Paid_in_full",
                        "Si Dhameystiran Ayuu U Bixiyay"
                    ),
                    new System.Tuple<string, string>(
                        "PaidFrom",
                        "Warqada Lacag Bixinta"
                    ),
                    new System.Tuple<string, string>(
                        "Password",
                        "Xaraf Sireed"
                    ),
                    new System.Tuple<string, string>(
                        "Payee",
                        "Qaate"
                    ),
                    new System.Tuple<string, string>(
                        "Payer",
                        "Bixiye"
                    ),
                    new System.Tuple<string, string>(
                        "Payments",
                        "Bixin"
                    ),
                    new System.Tuple<string, string>(
                        "Print",
                        "Daabac"
                    ),
                    new System.Tuple<string, string>(
                        "Profit_and_loss_statement",
                        "Warbixinta Khasaaraha Iyo Faa’iidada"
                    ),
                    new System.Tuple<string, string>(
                        "PurchaseInvoice",
                        "Qaansheegta Iibsasho"
                    ),
                    new System.Tuple<string, string>(
                        "Reconciled",
                        "Laysla Ekkey Siiyay"
                    ),
                    new System.Tuple<string, string>(
                        "Reference",
                        "Tixraac"
                    ),
                    new System.Tuple<string, string>(
                        "Rent",
                        "Kiro"
                    ),
                    new System.Tuple<string, string>(
                        "Reports",
                        "Warar"
                    ),
                    new System.Tuple<string, string>(
                        "Sales",
                        "Iib"
                    ),
                    new System.Tuple<string, string>(
                        "SalesInvoice",
                        "Qaan Sheegto"
                    ),
                    new System.Tuple<string, string>(
                        "SalesInvoices",
                        "Qaansheeg"
                    ),
                    new System.Tuple<string, string>(
                        "SalesQuotes",
                        "Qiimayn"
                    ),
                    new System.Tuple<string, string>(
                        "SelectFileFromYourComputer",
                        "Ka Dooro faylka kambuyuutarkaaga"
                    ),
                    new System.Tuple<string, string>(
                        "Send_email",
                        "Fariin"
                    ),
                    new System.Tuple<string, string>(
                        "Settings",
                        "Halkan Ka Maamul"
                    ),
                    new System.Tuple<string, string>(
                        "ShareOfProfit",
                        "Qaybsi Faa’iido"
                    ),
                    new System.Tuple<string, string>(
                        "Status",
                        "Heerka"
                    ),
                    new System.Tuple<string, string>(
                        "Subject",
                        "Ujeedo"
                    ),
                    new System.Tuple<string, string>(
                        "Subtotal",
                        "Wadar Hoose"
                    ),
                    new System.Tuple<string, string>(
                        "Summary",
                        "Ururin"
                    ),
                    new System.Tuple<string, string>(
                        "Supplier",
                        "Iibiye"
                    ),
                    new System.Tuple<string, string>(
                        "Suppliers",
                        "Iibiye"
                    ),
                    new System.Tuple<string, string>(
                        "Suspense",
                        "Lamagaran"
                    ),
                    new System.Tuple<string, string>(
                        "Tax",
                        "Canshuur"
                    ),
                    new System.Tuple<string, string>(
                        "Tax_liability",
                        "Deyn Canshuureed"
                    ),
                    new System.Tuple<string, string>(
                        "Tax_summary",
                        "Warbixin Kooban Oo Ku Sabsan Canshuurta"
                    ),
                    new System.Tuple<string, string>(
                        "Telephone",
                        "Taleefan"
                    ),
                    new System.Tuple<string, string>(
                        "To",
                        "Ku Socota"
                    ),
                    new System.Tuple<string, string>(
                        "Today",
                        "Maanta"
                    ),
                    new System.Tuple<string, string>(
                        "Total",
                        "Wadarta "
                    ),
                    new System.Tuple<string, string>(
                        "Total_credits",
                        "Wadarta Koontoyinka Bidix Ka Dheelli Tiran"
                    ),
                    new System.Tuple<string, string>(
                        "Total_debits",
                        "Wadarta Koontoyinka Midig Ka Dheelli Tiran"
                    ),
                    new System.Tuple<string, string>(
                        "Total_equity",
                        "Isu Geynta Hantida Milkiilaha Shirkadda"
                    ),
                    new System.Tuple<string, string>(
                        "Total_XXX",
                        "Wadar {0}"
                    ),
                    new System.Tuple<string, string>(
                        "TotalSales",
                        "Wadarta Iibka"
                    ),
                    new System.Tuple<string, string>(
                        "Transactions",
                        "Turjumid "
                    ),
                    new System.Tuple<string, string>(
                        "TransferMoney",
                        "Lacag Dirid"
                    ),
                    new System.Tuple<string, string>(
                        "Type",
                        "Nooc"
                    ),
                    new System.Tuple<string, string>(
                        "Undo",
                        "Ka Noqo"
                    ),
                    new System.Tuple<string, string>(
                        "Unnamed",
                        "Lama Magacaabin"
                    ),
                    new System.Tuple<string, string>(
                        "UnpaidInvoices",
                        "Qaansheegaha Aan La Bixin"
                    ),
                    new System.Tuple<string, string>(
                        "Update",
                        "Casriyee"
                    ),
                    new System.Tuple<string, string>(
                        "User",
                        "Isticmaale"
                    ),
                    new System.Tuple<string, string>(
                        "Users",
                        "Isticmaalayaasha"
                    ),
                    new System.Tuple<string, string>(
                        "View",
                        "Dib U Daawo"
                    ),
                    new System.Tuple<string, string>(
                        "XXX_Cr",
                        "{0} Cr"
                    ),
                    new System.Tuple<string, string>(
                        "XXX_Dr",
                        "{0} Dr"
                    )
                };
            }
        }
    }
}
