/*
 * Supplies three static tables of display text, each an array of pairs whose first item is a fixed
 * identifier key and whose second item is the text shown for that key. The fy, gl and gu getters
 * share no state. Each call builds and returns a fresh array, so callers may sort, filter or
 * overwrite entries without affecting any later call. Keys that contain XXX pair with texts that
 * carry composite-format placeholders such as {0} and {1}, which the caller fills when it formats
 * the text. The three tables do not hold the same set of keys, so a lookup must allow for a key
 * that is absent.
 */
using System;

namespace Manager.Globalization
{
    public static partial class Translations
    {
        /// <summary>
        /// Returns the fy table. Its key set is not the same as gl's. fy has Send_email, which gl
        /// lacks, while gl has Item and Unit_price, which fy lacks. Code that walks one table and
        /// expects each key to exist in another can therefore miss entries in either direction.
        /// Some distinct keys share one text here: Balance and Balance_sheet both map to the same
        /// word. Going from a displayed text back to its key is therefore not one-to-one.
        /// </summary>
        public static Tuple<string, string>[] fy
        {
            // Nothing is cached. Each read runs the whole initializer and allocates one array plus
            // one Tuple per entry. A caller that looks up many keys should read the property once
            // and keep the array rather than reading it inside a loop. Because a new array comes
            // back every time, assigning into an element of the result changes only that caller's
            // copy. The Tuple objects themselves are immutable, so Item1 and Item2 cannot be
            // changed in place.
            get
            {
                // Each Tuple holds the key in Item1 and the text in Item2. The number of
                // placeholders must match what the caller passes. For_the_period_from_XXX_to_XXX
                // carries {0} and {1}, so formatting it with String.Format and only one argument
                // throws a FormatException, while Total_XXX formatted with "Assets" yields "Totaal
                // Assets". The Suspense text holds the HTML character reference &#39; rather than
                // a literal apostrophe, so it reads as an apostrophe only where the text is
                // rendered as HTML. Entries are listed alphabetically by key, ignoring case, but
                // nothing here relies on that order.
                return new Tuple<string, string>[] {
                    new Tuple<string, string>( "_1_30_days_overdue", "1-30 dagen efterstallich" ),
                    new Tuple<string, string>( "_31_60_days_overdue", "31-60 dagen efterstallich" ),
                    new Tuple<string, string>( "_61_90_days_overdue", "61-90 dagen efterstallich" ),
                    new Tuple<string, string>( "_90plus_days_overdue", "90+ dagen efterstallich" ),
                    new Tuple<string, string>( "_XXX_days_overdue", "{0} dagen efterstallich" ),
                    new Tuple<string, string>( "Account", "Rekkening" ),
                    new Tuple<string, string>( "Accounting_fees", "Boekhâldingskosten" ),
                    new Tuple<string, string>( "Accounting_Method", "Boekhâlderkundiche Metoade" ),
                    new Tuple<string, string>( "Accounts_payable", "Krediteuren" ),
                    new Tuple<string, string>( "Accounts_receivable", "Debiteuren" ),
                    new Tuple<string, string>( "Accrual_basis", "Transaksjebasis" ),
                    new Tuple<string, string>( "Address", "Adres" ),
                    new Tuple<string, string>( "Advertising_and_promotion", "Advertinsjes en promoasje" ),
                    new Tuple<string, string>( "Aged_payables", "Âlde Skulden" ),
                    new Tuple<string, string>( "Aged_receivables", "Âlde Foardering" ),
                    new Tuple<string, string>( "Amount", "Bedrach" ),
                    new Tuple<string, string>( "Amount_paid", "Bedrach betelle" ),
                    new Tuple<string, string>( "As_at_XXX", "Per {0}" ),
                    new Tuple<string, string>( "Assets", "Aktiva" ),
                    new Tuple<string, string>( "Back", "Tebek" ),
                    new Tuple<string, string>( "Balance", "Balâns" ),
                    new Tuple<string, string>( "Balance_due", "Saldo" ),
                    new Tuple<string, string>( "Balance_sheet", "Balâns" ),
                    new Tuple<string, string>( "Bank_account", "Bankrekkening" ),
                    new Tuple<string, string>( "Bank_charges", "Bankkosten" ),
                    new Tuple<string, string>( "Billing_address", "Faktueradres" ),
                    new Tuple<string, string>( "Cancel", "Annulearje" ),
                    new Tuple<string, string>( "Cash_basis", "Kasbasis" ),
                    new Tuple<string, string>( "Chart_of_accounts", "Rekkeningskema" ),
                    new Tuple<string, string>( "Closing_balance", "Einsaldo" ),
                    new Tuple<string, string>( "Computer_equipment", "Kompjûterapparatuer" ),
                    new Tuple<string, string>( "Create", "Oanmeitsje" ),
                    new Tuple<string, string>( "Credit", "Kredyt" ),
                    new Tuple<string, string>( "Current", "Hjoeddeistige" ),
                    new Tuple<string, string>( "Customize", "Oanpasse" ),
                    new Tuple<string, string>( "Date", "Datum" ),
                    new Tuple<string, string>( "Debit", "Debet" ),
                    new Tuple<string, string>( "Delete", "Fuortsmite" ),
                    new Tuple<string, string>( "Description", "Beskriuwing" ),
                    new Tuple<string, string>( "Donations", "Donaasjes" ),
                    new Tuple<string, string>( "Due_date", "Ferfaldei" ),
                    new Tuple<string, string>( "Due_in_XXX_days", "Ferfalt yn {0} dagen" ),
                    new Tuple<string, string>( "Due_today", "Ferfalt hjoed" ),
                    new Tuple<string, string>( "Due_tomorrow", "Ferfalt moarn" ),
                    new Tuple<string, string>( "Edit", "Bewurkje" ),
                    new Tuple<string, string>( "Electricity", "Elektrisiteit" ),
                    new Tuple<string, string>( "Entertainment", "Ferdivedearring" ),
                    new Tuple<string, string>( "Equity", "Kapitaal" ),
                    new Tuple<string, string>( "Expenses", "Útjeften" ),
                    new Tuple<string, string>( "Fax", "Faks" ),
                    new Tuple<string, string>( "For_the_period_from_XXX_to_XXX", "Yn de perioade fan {0} oant {1}" ),
                    new Tuple<string, string>( "From", "Fan" ),
                    new Tuple<string, string>( "General_ledger", "Grutboek" ),
                    new Tuple<string, string>( "General_Ledger_Summary", "Grutboekgearfetting" ),
                    new Tuple<string, string>( "Includes_XXX", "Befet {0}" ),
                    new Tuple<string, string>( "Income", "Ynkommen" ),
                    new Tuple<string, string>( "Interest_received", "Rinte ûntfange" ),
                    new Tuple<string, string>( "Inventory_on_hand", "Ynventaris yn foarried" ),
                    new Tuple<string, string>( "Issue_date", "Utjeftedatum" ),
                    new Tuple<string, string>( "Journal_entries", "Sjoernaalynstjoerings" ),
                    new Tuple<string, string>( "Journal_entry", "Sjoernaalynstjoering" ),
                    new Tuple<string, string>( "Language", "Taal" ),
                    new Tuple<string, string>( "Legal_fees", "Juridyske kosten" ),
                    new Tuple<string, string>( "Liabilities", "Passiva" ),
                    new Tuple<string, string>( "Login", "Ynlogge" ),
                    new Tuple<string, string>( "Logout", "Útlogge" ),
                    new Tuple<string, string>( "Message_body", "Berjochttekst" ),
                    new Tuple<string, string>( "Mobile_number", "Mobyl" ),
                    new Tuple<string, string>( "Motor_vehicle_expenses", "Motorreau kosten" ),
                    new Tuple<string, string>( "Name", "Namme" ),
                    new Tuple<string, string>( "Narration", "Fertelling" ),
                    new Tuple<string, string>( "Net_assets", "Skjjn-Aktiva" ),
                    new Tuple<string, string>( "Net_movement", "Skjjn-beweging" ),
                    new Tuple<string, string>( "Net_profit_loss", "Skjjin-winst (ferlies)" ),
                    new Tuple<string, string>( "New_account", "Nij Akkount" ),
                    new Tuple<string, string>( "Next", "Foarút" ),
                    new Tuple<string, string>( "No_due_date", "Gjin ferfaldatum" ),
                    new Tuple<string, string>( "Notes", "Notysje" ),
                    new Tuple<string, string>( "Opening_balance", "Ynsetsaldo" ),
                    new Tuple<string, string>( "Overdue_yesterday", "Efterstallich sûnt juster" ),
                    new Tuple<string, string>( "Overpaid", "Tefolle betelle" ),
                    new Tuple<string, string>( "Paid_in_full", "Bedrach folslein betelle" ),
                    new Tuple<string, string>( "Password", "Wachtwurd" ),
                    new Tuple<string, string>( "Print", "Ôfdrukke" ),
                    new Tuple<string, string>( "Printing_and_stationery", "Printwurk en briefpapier" ),
                    new Tuple<string, string>( "Profit_and_loss_statement", "Winst- en verliesrekken" ),
                    new Tuple<string, string>( "PurchaseInvoice", "Ynkeapfaktuer" ),
                    new Tuple<string, string>( "PurchaseInvoices", "Ynkeapfaktueren" ),
                    new Tuple<string, string>( "Qty", "Kwt" ),
                    new Tuple<string, string>( "Reconciled", "Fermoedsoend" ),
                    new Tuple<string, string>( "Reference", "Referinsje #" ),
                    new Tuple<string, string>( "Rent", "Hiere" ),
                    new Tuple<string, string>( "Repairs_and_maintenance", "Reparaasjes en ûnderhâld" ),
                    new Tuple<string, string>( "Reports", "Rapporten" ),
                    new Tuple<string, string>( "Retained_earnings", "Ynhâlden winsten" ),
                    new Tuple<string, string>( "Sales", "Ferkeap" ),
                    new Tuple<string, string>( "SalesInvoice", "Faktuer" ),
                    new Tuple<string, string>( "SalesInvoices", "Ferkeapfaktuer" ),
                    new Tuple<string, string>( "SelectFileFromYourComputer", "Bestân kieze fan dyn kompjûter" ),
                    new Tuple<string, string>( "Send_email", "E-mail" ),
                    new Tuple<string, string>( "Settings", "Ynstellingen" ),
                    new Tuple<string, string>( "Status", "Steat" ),
                    new Tuple<string, string>( "Subject", "Ûnderwerp" ),
                    new Tuple<string, string>( "Subtotal", "Subtotaal" ),
                    new Tuple<string, string>( "Suspense", "Op &#39;e wacht" ),
                    new Tuple<string, string>( "Tax", "Belêsting" ),
                    new Tuple<string, string>( "Tax_liability", "Belêsting ferplicht" ),
                    new Tuple<string, string>( "Tax_summary", "Belêstinggearfetting" ),
                    new Tuple<string, string>( "Telephone", "Tillefoan" ),
                    new Tuple<string, string>( "To", "Oan" ),
                    new Tuple<string, string>( "Total", "Totaal" ),
                    new Tuple<string, string>( "Total_credits", "Totaal kredyt" ),
                    new Tuple<string, string>( "Total_debits", "Totaal ôfskriuwingen" ),
                    new Tuple<string, string>( "Total_equity", "Totaal billikens" ),
                    new Tuple<string, string>( "Total_XXX", "Totaal {0}" ),
                    new Tuple<string, string>( "Trial_balance", "Saldibalâns" ),
                    new Tuple<string, string>( "Unnamed", "Nammeleas" ),
                    new Tuple<string, string>( "Until", "Oant" ),
                    new Tuple<string, string>( "Update", "Fernije" ),
                    new Tuple<string, string>( "View", "Toan" ),
                    new Tuple<string, string>( "XXX_Cr", "{0} Cr" ),
                    new Tuple<string, string>( "XXX_Dr", "{0} Dr" )
                };
            }
        }

        /// <summary>
        /// Returns the gl table. Besides keys it shares with fy, it includes Item and Unit_price,
        /// which neither fy nor gu carries. Two pairs of distinct keys share the same text here.
        /// Amount and Qty both give Cantidade, and Journal_entries and Journal_entry both give the
        /// same phrase. A singular and a plural key therefore cannot be told apart from the text
        /// alone, and a reverse lookup by text returns whichever matching entry it meets first.
        /// </summary>
        public static Tuple<string, string>[] gl
        {
            // Like fy, this builds its array anew on every read. Two reads return distinct arrays
            // and distinct Tuple objects even though their contents match, so code that needs to
            // compare results must compare entries rather than rely on reference identity.
            // Tuple<string, string> defines value equality through Equals. Two entries with the
            // same key and text therefore compare equal under Equals, though not under
            // ReferenceEquals.
            get
            {
                // Indexed placeholders let each text place its arguments wherever the wording
                // needs them. For_the_period_from_XXX_to_XXX becomes "Para o periodo dende {0} a
                // {1}", so formatting it with arguments A and B yields "Para o periodo dende A a
                // B". XXX_Cr and XXX_Dr keep the abbreviations Cr and Dr after the amount,
                // matching fy. Keys follow the same alphabetical order as in fy, which makes the
                // two lists easy to compare entry by entry when a key is added to one of them.
                return new Tuple<string, string>[] {
                    new Tuple<string, string>( "_1_30_days_overdue", "1-30 días atrasado" ),
                    new Tuple<string, string>( "_31_60_days_overdue", "31-60 días atrasado" ),
                    new Tuple<string, string>( "_61_90_days_overdue", "61-90 días atrasado" ),
                    new Tuple<string, string>( "_90plus_days_overdue", "Máis de 90 días atrasado" ),
                    new Tuple<string, string>( "_XXX_days_overdue", "{0} días atrasado" ),
                    new Tuple<string, string>( "Account", "Conta" ),
                    new Tuple<string, string>( "Accounting_fees", "Costes da contabilidade" ),
                    new Tuple<string, string>( "Accounting_Method", "Método contable" ),
                    new Tuple<string, string>( "Accounts_payable", "Contas a pagar" ),
                    new Tuple<string, string>( "Accounts_receivable", "Contas a cobrar" ),
                    new Tuple<string, string>( "Accrual_basis", "Réxime de competencia" ),
                    new Tuple<string, string>( "Address", "Enderezo" ),
                    new Tuple<string, string>( "Advertising_and_promotion", "Publicidade e promoción" ),
                    new Tuple<string, string>( "Aged_payables", "Deudas antigas" ),
                    new Tuple<string, string>( "Aged_receivables", "Recebíveis antigos" ),
                    new Tuple<string, string>( "Amount", "Cantidade" ),
                    new Tuple<string, string>( "Amount_paid", "Cantidade a pagar" ),
                    new Tuple<string, string>( "As_at_XXX", "En {0}" ),
                    new Tuple<string, string>( "Assets", "Activos" ),
                    new Tuple<string, string>( "Back", "Atrás" ),
                    new Tuple<string, string>( "Balance", "Saldo" ),
                    new Tuple<string, string>( "Balance_due", "Saldo debedor" ),
                    new Tuple<string, string>( "Balance_sheet", "Folla do balance" ),
                    new Tuple<string, string>( "Bank_account", "Conta Bancaria" ),
                    new Tuple<string, string>( "Bank_charges", "Cargos bancarios" ),
                    new Tuple<string, string>( "Billing_address", "Enderezo de cobro" ),
                    new Tuple<string, string>( "Cancel", "Cancelar" ),
                    new Tuple<string, string>( "Cash_basis", "Réxime de caixa" ),
                    new Tuple<string, string>( "Chart_of_accounts", "Plan de contas" ),
                    new Tuple<string, string>( "Closing_balance", "Balance de cerre" ),
                    new Tuple<string, string>( "Computer_equipment", "Equipos informáticos" ),
                    new Tuple<string, string>( "Create", "Crear" ),
                    new Tuple<string, string>( "Credit", "Crédito" ),
                    new Tuple<string, string>( "Current", "Actual" ),
                    new Tuple<string, string>( "Customize", "Personalizar" ),
                    new Tuple<string, string>( "Date", "Data" ),
                    new Tuple<string, string>( "Debit", "Cargo" ),
                    new Tuple<string, string>( "Delete", "Borrar" ),
                    new Tuple<string, string>( "Description", "Descrición" ),
                    new Tuple<string, string>( "Donations", "Donacións" ),
                    new Tuple<string, string>( "Due_date", "Data de vencimento" ),
                    new Tuple<string, string>( "Due_in_XXX_days", "Vencimento en {0} días" ),
                    new Tuple<string, string>( "Due_today", "Vence hoxe" ),
                    new Tuple<string, string>( "Due_tomorrow", "Vence mañá" ),
                    new Tuple<string, string>( "Edit", "Editar" ),
                    new Tuple<string, string>( "Electricity", "Electricidade" ),
                    new Tuple<string, string>( "Entertainment", "Entretemento" ),
                    new Tuple<string, string>( "Equity", "Capital" ),
                    new Tuple<string, string>( "Expenses", "Gastos" ),
                    new Tuple<string, string>( "Fax", "Fax" ),
                    new Tuple<string, string>( "For_the_period_from_XXX_to_XXX", "Para o periodo dende {0} a {1}" ),
                    new Tuple<string, string>( "From", "Dende" ),
                    new Tuple<string, string>( "General_ledger", "Borde xeral" ),
                    new Tuple<string, string>( "General_Ledger_Summary", "Resume xeral da contabilidade" ),
                    new Tuple<string, string>( "Includes_XXX", "Inclúe {0}" ),
                    new Tuple<string, string>( "Income", "Ingresos" ),
                    new Tuple<string, string>( "Interest_received", "Intereses recibidos" ),
                    new Tuple<string, string>( "Inventory_on_hand", "Inventario" ),
                    new Tuple<string, string>( "Issue_date", "Data de emisión" ),
                    new Tuple<string, string>( "Item", "Obxeto" ),
                    new Tuple<string, string>( "Journal_entries", "Entrada do xornal" ),
                    new Tuple<string, string>( "Journal_entry", "Entrada do xornal" ),
                    new Tuple<string, string>( "Language", "Lingua" ),
                    new Tuple<string, string>( "Legal_fees", "Honorarios advocatícios" ),
                    new Tuple<string, string>( "Liabilities", "Pasivo" ),
                    new Tuple<string, string>( "Login", "Inicio da sesión" ),
                    new Tuple<string, string>( "Logout", "Saír" ),
                    new Tuple<string, string>( "Message_body", "Corpo da mensaxe" ),
                    new Tuple<string, string>( "Mobile_number", "Móvil" ),
                    new Tuple<string, string>( "Motor_vehicle_expenses", "Costos dos vehículos de motor" ),
                    new Tuple<string, string>( "Name", "Nome" ),
                    new Tuple<string, string>( "Narration", "Corpo da entrada" ),
                    new Tuple<string, string>( "Net_assets", "Activos líquidos" ),
                    new Tuple<string, string>( "Net_movement", "Movemento do neto" ),
                    new Tuple<string, string>( "Net_profit_loss", "Beneficio neto (pérdidas)" ),
                    new Tuple<string, string>( "New_account", "Nova conta" ),
                    new Tuple<string, string>( "Next", "Seguinte" ),
                    new Tuple<string, string>( "No_due_date", "Sen data de expiración" ),
                    new Tuple<string, string>( "Notes", "Anotacións" ),
                    new Tuple<string, string>( "Opening_balance", "Balance de apertura" ),
                    new Tuple<string, string>( "Overdue_yesterday", "Demorado de onte" ),
                    new Tuple<string, string>( "Overpaid", "Exceso de pago" ),
                    new Tuple<string, string>( "Paid_in_full", "Pagado íntegramente" ),
                    new Tuple<string, string>( "Password", "Contrasinal" ),
                    new Tuple<string, string>( "Print", "Imprimir" ),
                    new Tuple<string, string>( "Printing_and_stationery", "Papelería e imprenta" ),
                    new Tuple<string, string>( "Profit_and_loss_statement", "Folla de pérdidas e ganancias" ),
                    new Tuple<string, string>( "PurchaseInvoice", "Factura de compra" ),
                    new Tuple<string, string>( "PurchaseInvoices", "Facturas de compra" ),
                    new Tuple<string, string>( "Qty", "Cantidade" ),
                    new Tuple<string, string>( "Reconciled", "Reconciliada" ),
                    new Tuple<string, string>( "Reference", "Referencia" ),
                    new Tuple<string, string>( "Rent", "Alquiler" ),
                    new Tuple<string, string>( "Repairs_and_maintenance", "Reparacións e mantemento" ),
                    new Tuple<string, string>( "Reports", "Informes" ),
                    new Tuple<string, string>( "Retained_earnings", "Beneficios retidos" ),
                    new Tuple<string, string>( "Sales", "Ventas" ),
                    new Tuple<string, string>( "SalesInvoice", "Factura de venta" ),
                    new Tuple<string, string>( "SalesInvoices", "Facturas de venta" ),
                    new Tuple<string, string>( "SelectFileFromYourComputer", "Seleccione un ficheiro do seu ordenador" ),
                    new Tuple<string, string>( "Settings", "Configuracións" ),
                    new Tuple<string, string>( "Status", "Estado" ),
                    new Tuple<string, string>( "Subject", "Asunto" ),
                    new Tuple<string, string>( "Subtotal", "Subtotal" ),
                    new Tuple<string, string>( "Suspense", "Temporal" ),
                    new Tuple<string, string>( "Tax", "Imposto" ),
                    new Tuple<string, string>( "Tax_liability", "Responsabilidade fiscal" ),
                    new Tuple<string, string>( "Tax_summary", "Resumo fiscal" ),
                    new Tuple<string, string>( "Telephone", "Teléfono" ),
                    new Tuple<string, string>( "To", "Para" ),
                    new Tuple<string, string>( "Total", "Total" ),
                    new Tuple<string, string>( "Total_credits", "Créditos totais" ),
                    new Tuple<string, string>( "Total_debits", "Débitos totais" ),
                    new Tuple<string, string>( "Total_equity", "Totalidade do capital propio" ),
                    new Tuple<string, string>( "Total_XXX", "Total {0}" ),
                    new Tuple<string, string>( "Trial_balance", "Balance de proba" ),
                    new Tuple<string, string>( "Unit_price", "Precio Unitario" ),
                    new Tuple<string, string>( "Unnamed", "Sen nome" ),
                    new Tuple<string, string>( "Until", "Ata" ),
                    new Tuple<string, string>( "Update", "Actualizar" ),
                    new Tuple<string, string>( "View", "Ver" ),
                    new Tuple<string, string>( "XXX_Cr", "{0} Cr" ),
                    new Tuple<string, string>( "XXX_Dr", "{0} Dr" )
                };
            }
        }

        /// <summary>
        /// Returns the gu table, whose texts are in a non-Latin script. It covers a smaller subset
        /// of keys than fy or gl. Keys such as Back, Cancel, Accounting_fees, Includes_XXX and
        /// SalesInvoices have no entry here, so a lookup for them in this table finds nothing, and
        /// the caller's handling of a missing key decides what is shown. As in the other tables,
        /// two keys share a text: Description and Narration both map to the same word.
        /// </summary>
        public static Tuple<string, string>[] gu
        {
            // Builds the array on each read, like the other two getters. The list is shorter, so
            // the allocation is smaller, but nothing else differs in how the result is produced.
            // All three getters are static and take no arguments, so choosing a table is the
            // caller's job: it reads fy, gl or gu directly. Nothing in these getters maps any
            // setting to a table.
            get
            {
                // Word order here differs from the English-like keys, which is why the texts use
                // indexed placeholders rather than fixed concatenation. As_at_XXX puts {0} at the
                // start of its text, and For_the_period_from_XXX_to_XXX begins with {0}, so
                // formatting it with A and B gives a result that starts with A. XXX_Cr and XXX_Dr
                // follow the amount with the same words this table gives for Credit and Debit, not
                // the Cr and Dr abbreviations the other two tables use. Text built from these
                // entries therefore cannot be recognised by looking for a Cr or Dr suffix.
                return new Tuple<string, string>[] {
                    new Tuple<string, string>( "_1_30_days_overdue", "1-30 દિવસો પછીનું" ),
                    new Tuple<string, string>( "_31_60_days_overdue", "31-60 દિવસો પછીનું" ),
                    new Tuple<string, string>( "_61_90_days_overdue", "61-90 દિવસો પછીનું" ),
                    new Tuple<string, string>( "_90plus_days_overdue", "90 થી વધુ દિવસો પછીનું" ),
                    new Tuple<string, string>( "_XXX_days_overdue", "મુદતવીતી એને {0} દિવસો થયા" ),
                    new Tuple<string, string>( "Account", "ખાતુ" ),
                    new Tuple<string, string>( "Aged_payables", "ચૂકવવાની રકમો" ),
                    new Tuple<string, string>( "Aged_receivables", "પ્રાપ્ત કરવાની રકમો" ),
                    new Tuple<string, string>( "Amount", "રકમ" ),
                    new Tuple<string, string>( "Amount_paid", "ચૂકવેલી રકમ" ),
                    new Tuple<string, string>( "As_at_XXX", "{0} તારીખ થી" ),
                    new Tuple<string, string>( "Assets", "અસ્કયામતો" ),
                    new Tuple<string, string>( "Balance", "સિલક" ),
                    new Tuple<string, string>( "Balance_due", "બાકી નીકળતી સિલક" ),
                    new Tuple<string, string>( "Balance_sheet", "સરવૈયું" ),
                    new Tuple<string, string>( "Billing_address", "બિલિંગ સરનામુ" ),
                    new Tuple<string, string>( "Chart_of_accounts", "ચાર્ટ ઓફ એકાઉન્ટ્સ" ),
                    new Tuple<string, string>( "Closing_balance", "સમાપ્તિ સિલક" ),
                    new Tuple<string, string>( "Create", "બનાવો" ),
                    new Tuple<string, string>( "Credit", "જમા" ),
                    new Tuple<string, string>( "Current", "ચાલુ" ),
                    new Tuple<string, string>( "Date", "તારીખ" ),
                    new Tuple<string, string>( "Debit", "ઉધાર" ),
                    new Tuple<string, string>( "Delete", "કાઢી નાખો" ),
                    new Tuple<string, string>( "Description", "વર્ણન" ),
                    new Tuple<string, string>( "Due_date", "નિયત તારીખ" ),
                    new Tuple<string, string>( "Due_in_XXX_days", "ચૂકવણી તારીખ માં {0} દિવસો બાકી" ),
                    new Tuple<string, string>( "Due_today", "આજે ચૂકવણી ની છેલ્લી તારીખ" ),
                    new Tuple<string, string>( "Due_tomorrow", "કાલે ચૂકવણી ની છેલ્લી તારીખ" ),
                    new Tuple<string, string>( "Edit", "ફેરફાર કરો" ),
                    new Tuple<string, string>( "Equity", "ઇક્વિટી" ),
                    new Tuple<string, string>( "Expenses", "ખર્ચ" ),
                    new Tuple<string, string>( "Fax", "ફેક્સ" ),
                    new Tuple<string, string>( "For_the_period_from_XXX_to_XXX", "{0} તારીખ થી {1} તારીખ સુધી" ),
                    new Tuple<string, string>( "From", "પ્રેષક" ),
                    new Tuple<string, string>( "General_ledger", "સામાન્ય ખાતાવહી" ),
                    new Tuple<string, string>( "Income", "આવક" ),
                    new Tuple<string, string>( "Journal_entries", "જર્નલ એન્ટ્રીસ" ),
                    new Tuple<string, string>( "Liabilities", "જવાબદારીઓ" ),
                    new Tuple<string, string>( "Login", "લોગ ઈન" ),
                    new Tuple<string, string>( "Logout", "લોગ આઉટ" ),
                    new Tuple<string, string>( "Mobile_number", "મોબાઈલ" ),
                    new Tuple<string, string>( "Name", "નામ" ),
                    new Tuple<string, string>( "Narration", "વર્ણન" ),
                    new Tuple<string, string>( "Net_assets", "ચોખ્ખી મિલકતો" ),
                    new Tuple<string, string>( "Net_profit_loss", "ચોખ્ખો નફો (નુકસાન)" ),
                    new Tuple<string, string>( "New_account", "નવું ખાતું" ),
                    new Tuple<string, string>( "No_due_date", "કોઈ નિયત તારીખ નહીં" ),
                    new Tuple<string, string>( "Notes", "નોંધો" ),
                    new Tuple<string, string>( "Opening_balance", "પ્રારંભિક સિલક" ),
                    new Tuple<string, string>( "Overdue_yesterday", "ગઈકાલે મુદતવીતી" ),
                    new Tuple<string, string>( "Paid_in_full", "પુરે પૂરું ચુકવેલ" ),
                    new Tuple<string, string>( "Password", "પાસવર્ડ" ),
                    new Tuple<string, string>( "Print", "પ્રિન્ટ" ),
                    new Tuple<string, string>( "Profit_and_loss_statement", "આવક નિવેદન" ),
                    new Tuple<string, string>( "Reconciled", "મેળ કરવુ" ),
                    new Tuple<string, string>( "Reference", "હવાલો" ),
                    new Tuple<string, string>( "SalesInvoice", "વહેચાણ ભરતિયું" ),
                    new Tuple<string, string>( "Settings", "સેટિંગ્સ" ),
                    new Tuple<string, string>( "Status", "સ્થિતિ" ),
                    new Tuple<string, string>( "Tax", "કરવેરો" ),
                    new Tuple<string, string>( "Tax_liability", "ટેક્સ જવાબદારી" ),
                    new Tuple<string, string>( "Tax_summary", "કર સારાંશ" ),
                    new Tuple<string, string>( "Telephone", "ટેલીફોન" ),
                    new Tuple<string, string>( "To", "પ્રતિ" ),
                    new Tuple<string, string>( "Total", "કુલ" ),
                    new Tuple<string, string>( "Total_credits", "કુલ જમા" ),
                    new Tuple<string, string>( "Total_debits", "કુલ ઉધાર" ),
                    new Tuple<string, string>( "Total_equity", "કુલ ઇક્વિટી" ),
                    new Tuple<string, string>( "Total_XXX", "કુલ {0}" ),
                    new Tuple<string, string>( "Update", "અપડેટ કરો" ),
                    new Tuple<string, string>( "View", "જુઓ" ),
                    new Tuple<string, string>( "XXX_Cr", "{0} જમા" ),
                    new Tuple<string, string>( "XXX_Dr", "{0} ઉધાર" )
                };
            }
        }
    }
}
