using System;

namespace SELDAVIK.Communication.SDO
{
    /// <summary>
    /// Describes one object of the device's object dictionary: index, subindex, data type and
    /// access right. Definitions are keys for reading and writing the device and for reading
    /// result files; prototype definitions are cloned and re-indexed (window n, band point k).
    /// </summary>
    public abstract class Definition : ICloneable
    {
        protected Definition(ushort index, byte subIndex, Access access)
        {
            Index = index;
            SubIndex = subIndex;
            Access = access;
        }

        public ushort Index { get; set; }
        public byte SubIndex { get; set; }
        public Access Access { get; set; }

        /// <summary>Short name of the data type, as it goes over the wire (I8, I16, I32, U16, U32, F, S).</summary>
        public abstract string TypeCode { get; }

        /// <summary>A copy of the same concrete type.</summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return "0x" + Index.ToString("X4") + "/" + SubIndex + " " + TypeCode;
        }
    }

    /// <summary>An 8-bit object (read as byte).</summary>
    public class DefinitionInt8 : Definition
    {
        public DefinitionInt8(ushort index, byte subIndex, Access access) : base(index, subIndex, access) { }
        public override string TypeCode { get { return "I8"; } }
    }

    /// <summary>A signed 16-bit object.</summary>
    public class DefinitionInt16 : Definition
    {
        public DefinitionInt16(ushort index, byte subIndex, Access access) : base(index, subIndex, access) { }
        public override string TypeCode { get { return "I16"; } }
    }

    /// <summary>A signed 32-bit object.</summary>
    public class DefinitionInt32 : Definition
    {
        public DefinitionInt32(ushort index, byte subIndex, Access access) : base(index, subIndex, access) { }
        public override string TypeCode { get { return "I32"; } }
    }

    /// <summary>An unsigned 16-bit object.</summary>
    public class DefinitionUInt16 : Definition
    {
        public DefinitionUInt16(ushort index, byte subIndex, Access access) : base(index, subIndex, access) { }
        public override string TypeCode { get { return "U16"; } }
    }

    /// <summary>An unsigned 32-bit object.</summary>
    public class DefinitionUInt32 : Definition
    {
        public DefinitionUInt32(ushort index, byte subIndex, Access access) : base(index, subIndex, access) { }
        public override string TypeCode { get { return "U32"; } }
    }

    /// <summary>A 32-bit floating point object.</summary>
    public class DefinitionFloat : Definition
    {
        public DefinitionFloat(ushort index, byte subIndex, Access access) : base(index, subIndex, access) { }
        public override string TypeCode { get { return "F"; } }
    }

    /// <summary>A text object.</summary>
    public class DefinitionString : Definition
    {
        public DefinitionString(ushort index, byte subIndex, Access access) : base(index, subIndex, access) { }
        public override string TypeCode { get { return "S"; } }
    }
}
