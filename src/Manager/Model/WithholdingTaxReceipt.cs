/*
 * Records a withholding tax receipt from a customer and posts it to the general ledger.
 * GetTransactions needs a context whose Customers lookup holds the receipt's customer. It returns
 * two opposite lines, one on withholding tax receivable and one on withholding tax, both carrying
 * the customer's name.
 */
using System;
using System.Collections.Generic;
using Manager.Globalization;
using Manager.Query;
using static Manager.Query.GeneralLedgerContext;
using ProtoBuf;
using Transaction = Manager.Query.Transaction;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class WithholdingTaxReceipt : ModelBase, ITransaction
	{
		[ProtoMember(1)]
		public Guid Customer;

		[ProtoMember(2)]
		public DateTime Date;

		[ProtoMember(3)]
		public Decimal Amount;

		[ProtoMember(4)]
		public string Description;

		[ProtoMember(5)]
		public Dictionary<Guid, string> CustomFields;

		public override string ToString()
		{
			if (this.Key == Guid.Empty)
			{
				return (Strings.NewReceipt);
			}
			return Strings.Withholding_tax_receipt;
		}

		/// <summary>
		/// Only the customer link counts as a reference; custom field values are not checked.
		/// </summary>
		public override bool Contains(Guid key)
		{
			return this.Customer == key;
		}

		Transaction[] ITransaction.GetTransactions(Context context)
		{
			// A receipt with no customer posts nothing and returns null rather than an empty
			// array, so callers must handle null.
			if (this.Customer == Guid.Empty) return null;
            Guid? transactionCurrency = null;
		    // Currencies are set only when the context has a base currency: the customer's own
		    // currency is used first, with the base currency as fallback. With no base currency,
		    // both currency fields stay null.
		    if (context.BaseCurrency != null)
		    {
                transactionCurrency = context.Customers[this.Customer].Currency ?? context.BaseCurrency.Value;
		    }
		    // Account amounts equal transaction amounts with no conversion. An Amount of 200 gives
		    // -200 on the receivable line and +200 on the withholding tax line, so the pair sums
		    // to zero.
		    return new[]
			{
				new Transaction
				{
					Account = ChartOfAccounts.WithholdingTaxReceivable,
					WithholdingTaxCustomer = this.Customer,
                    TransactionAmount = this.Amount * -1,
                    TransactionCurrency = transactionCurrency,
                    AccountCurrency = transactionCurrency,
                    AccountAmount = this.Amount * -1,
					Contact = context.Customers[this.Customer].Name,
					Date = this.Date,
					Description = this.Description,
					Key = this.Key,
					Type = TransactionType.WithholdingTaxReceipt,
				},
				new Transaction
				{
					Account = ChartOfAccounts.WithholdingTax,
					TransactionAmount = this.Amount,
					TransactionCurrency = transactionCurrency,
                    AccountCurrency = transactionCurrency,
                    AccountAmount = this.Amount,
					Description = this.Description,
					Contact = context.Customers[this.Customer].Name,
					Date = this.Date,
					Key = this.Key,
					Type = TransactionType.WithholdingTaxReceipt
				}
			};
		}
	}
}
