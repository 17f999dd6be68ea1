/*
 * Stores a recurring payslip's employee, earning, deduction and contribution lines, period type
 * and number, next payslip date and theme choice for protobuf storage. Contains tells whether the
 * payslip refers to a key, through its employee or a non-blank custom field.
 */
using System;
using System.Collections.Generic;
using Manager.Globalization;
using Manager.Model.Enums;
using ProtoBuf;

namespace Manager.Model
{
	[ProtoContract]
	public sealed class RecurringPayslip : ModelBase
	{
		[ProtoMember(1)]
		public Guid? Employee;

		[ProtoMember(2)]
		public Payslip.Earned[] Earnings;

		[ProtoMember(3)]
		public Payslip.Deduction[] Deductions;

		[ProtoMember(4)]
		public Payslip.Contribution[] Contributions;

		[ProtoMember(6)]
		public Dictionary<Guid, string> CustomFields;

		[ProtoMember(7)]
		public Period PeriodType;

		[ProtoMember(8)]
		public int? PeriodNumber;

		[ProtoMember(9)]
		public DateTime? NextPayslip;

		[ProtoMember(10)]
		public bool CustomTheme;

		[ProtoMember(11)]
		public Guid? Theme;

		/// <summary>
		/// Tag 5 stays mapped to Obsolete_Notes so older saved data still loads; new members must
		/// use other tags.
		/// </summary>
		[ProtoMember(5)]
		public string Obsolete_Notes;

		public override string ToString()
		{
			if (this.Key == Guid.Empty)
			{
				return Strings.NewRecurringPayslip;
			}
			// All saved entries share one fixed caption, which does not name the employee.
			return Strings.RecurringPayslip;
		}

		public override bool Contains(Guid key)
		{
			// A null Employee never matches, so an empty key cannot match a payslip that has no
			// employee.
			if (this.Employee != null && this.Employee.Value == key)
			{
				return true;
			}
			if (this.CustomFields != null && this.CustomFields.ContainsKey(key) && !string.IsNullOrWhiteSpace(this.CustomFields[key]))
			{
				return true;
			}
			return false;
		}
	}
}
