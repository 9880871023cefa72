using System;
using System.Collections.Generic;

namespace SELDAVIK.Common.Types
{
    /// <summary>
    /// A type-safe enum: each derived class declares static instances that carry a device code,
    /// a short text (ToString) and a longer description. GetEnumFromCode turns a code read from
    /// a device or a file back into its instance.
    /// </summary>
    public abstract class DescriptiveEnum<TEnum, TCode> where TEnum : DescriptiveEnum<TEnum, TCode>
    {
        private static readonly List<TEnum> instances = new List<TEnum>();

        private readonly TCode code;
        private readonly string text;
        private readonly string description;

        protected DescriptiveEnum(TCode code, string text, string description)
        {
            this.code = code;
            this.text = text;
            this.description = description;
            lock (instances)
                instances.Add((TEnum)this);
        }

        public TCode Code { get { return code; } }
        public string Description { get { return description; } }
        public override string ToString() { return text; }

        /// <summary>The instance with the given code; ArgumentException when TEnum has none.</summary>
        public static TEnum GetEnumFromCode(TCode code)
        {
            EnsureDeclared();
            lock (instances)
                foreach (TEnum e in instances)
                    if (EqualityComparer<TCode>.Default.Equals(e.code, code))
                        return e;
            throw new ArgumentException("Unknown code " + code + " for " + typeof(TEnum).Name);
        }

        // The static instances live in TEnum's static fields: touching TEnum creates them.
        private static void EnsureDeclared()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEnum).TypeHandle);
        }
    }
}
