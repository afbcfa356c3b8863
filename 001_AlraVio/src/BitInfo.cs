using System;
using System.Drawing;

namespace AlraVio
{
    /// <summary>
    /// How a bit field's value is shown and typed in the register view.
    /// </summary>
    public enum eBitFormat
    {
        eHex,
        eBinary,
        eDec
    }

    /// <summary>
    /// This is used with Register
    /// </summary>
    public class BitInfo
    {
        public string Name;
        public int Span;
        public string ReadOnly;
        // Internal Members
        internal UInt32 Value;
        internal Rectangle ValueRectangle;
        internal bool Highlight;
        internal bool Editing;
        internal eBitFormat bitFormat;
    }
}
