/*
 * Records one depreciation charge for a fixed asset and posts it as a pair of ledger entries.
 * GetTransactions looks the asset up in the ledger context and drops the entry if the asset is
 * unknown or was disposed before the entry date. Otherwise it debits the depreciation expense
 * account and credits accumulated depreciation by the same amount.
 */
using System;
using System.Collections.Generic;
using Manager.Globalization;
using Manager.Model;
using Manager.Model.Master;
using Manager.Query;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract()]
    public sealed class FixedAssetDepreciation : Object, ITransaction
    {
        /// <summary>
        /// This depreciation entry's fixed asset
        /// </summary>
        [ProtoMember(1)]
        public Guid FixedAsset;

        /// <summary>
        /// The date of the depreciation entry
        /// </summary>
        [ProtoMember(2)]
        public DateTime Date;

        /// <summary>
        /// The amount of the depreciation entry
        /// </summary>
        [ProtoMember(3)]
        public decimal Amount = decimal.Zero;

        /// <summary>
        /// This depreciation entry's description
        /// </summary>
        [ProtoMember(4)]
        public string Description;

        /// <summary>
        /// The custom fields
        /// </summary>
        [ProtoMember(5)]
        public System.Collections.Generic.Dictionary<System.Guid, string> CustomFields = null;
        
        [ProtoMember(6)]
        public Guid? TrackingCode = null;

        /// <summary>
        /// Only the fixed asset reference is checked here; the tracking code and custom fields are
        /// not.
        /// </summary>
        public override bool Contains(Guid key)
        {
            return this.FixedAsset == key;
        }

        public override string ToString()
        {
            if (this.Key == Guid.Empty)
            {
                return Strings.NewDepreciationEntry;
            }
            // Saved entries are labeled by their date in the current thread culture's short date
            // pattern.
            return this.Date.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern);
        }

        Transaction[] ITransaction.GetTransactions(GeneralLedgerContext.Context context)
        {
            // An entry whose asset key is missing from the context posts nothing.
            if (!context.FixedAssets.ContainsKey(FixedAsset))
            {
                return null;
            }

            var fixedAsset = context.FixedAssets[FixedAsset];

            // A disposal date strictly before this entry suppresses it; an entry dated on the
            // disposal day still posts, and a disposed asset without a disposal date keeps
            // posting.
            if (fixedAsset.IsDisposed && fixedAsset.DisposalDate.HasValue && fixedAsset.DisposalDate.Value < this.Date)
            {
                return null;
            }
            
            // Both entries share Key, date, description and tracking code; an Amount of 100 posts
            // +100 to depreciation and -100 to accumulated depreciation, the second carrying the
            // asset key in DepreciatedFixedAsset.
            return new Transaction[]
                {
                    new Transaction()
                    {
                        Account = ChartOfAccounts.FixedAssetDepreciation,
                        Description = this.Description,
                        TransactionAmount = this.Amount,
                        Date = this.Date,
                        Key = this.Key,
                        TrackingCode = this.TrackingCode,
                        Type = TransactionType.FixedAssetDepreciation
                    },
                    new Transaction()
                    {
                        Account = ChartOfAccounts.FixedAssetsAccumulatedDepreciation,
                        DepreciatedFixedAsset = this.FixedAsset,
                        Description = this.Description,
                        TransactionAmount = this.Amount * decimal.MinusOne,
                        Date = this.Date,
                        Key = this.Key,
                        TrackingCode = this.TrackingCode,
                        Type = TransactionType.FixedAssetDepreciation,
                    }
                };
        }
    }
}
