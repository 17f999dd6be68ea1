/*
 * Declares two attribute types that a class can carry several times each, pairing string names
 * with a function string (and, for one of them, an integer index) as metadata for whatever code
 * inspects the class.
 */
using System;

namespace Manager.Model.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ComputedObservableAttribute : Attribute
    {
        public int Index { get; set; }

        public string Name { get; set; }

        public string Function { get; set; }

        /// <summary>
        /// Arguments are copied without checks, so null strings or repeated indexes across several
        /// attributes on one class are kept exactly as given.
        /// </summary>
        public ComputedObservableAttribute(int index, string name, string function)
        {
            this.Index = index;
            this.Name = name;
            this.Function = function;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class SubscriptionAttribute : Attribute
    {
        public string Target { get; set; }

        public string Function { get; set; }

        public SubscriptionAttribute(string target, string function)
        {
            this.Target = target;
            this.Function = function;
        }
    }
}
