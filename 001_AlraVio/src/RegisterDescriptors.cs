using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace AlraVio
{
    #region Register Definitions
    /// <summary>
    /// Define all the Registers
    /// </summary>
    public class RegisterDescriptors
    {
        public List<Register> RegisterDescriptions;      // Contains Register Definitions

        public RegisterDescriptors()
        {
        }
    }
    /// <summary>
    /// Describes the makeup of a register used on the WelrevexRegisterView control
    /// </summary>
    public class Register
    {
        public string Name;
        public string ReadOnly;
        public int BitLength;
        public string Description;
        public List<BitInfo> BitInfo;                       // used to store names and byte length
        public List<BitDescription> BitDescriptions;        // Register bit description used on bit level tooltips

        // Internal Uses
        internal UInt32 Value;
        internal RectangleF ValueRectangle;
        public String RegIndex;

        internal WelrevexRegisterView parent;
        /// <summary>
        /// Set_Bits function. Sets specified bits of a given register
        /// </summary>
        /// <param name="UpperBit">First bit to be set</param>
        /// <param name="LowerBit">Last bit to be set</param>
        /// <param name="value">Value to be set</param>
        public void SetBits(UInt16 UpperBit, UInt16 LowerBit, UInt64 value)
        {
            UInt64 mask = (UpperBit - LowerBit + 1) >= 64 ? UInt64.MaxValue : (1UL << (UpperBit - LowerBit + 1)) - 1;

            // Check if the UpperBit is out of range.
            if (UpperBit > 63)
            {
                throw new Exception("SetBits: UpperBit cannot be greater than 63");
            }
            if (value > mask)
            {
                throw new Exception("Set_Bits: value > bit range allows.");
            }
            if (LowerBit > UpperBit)
            {
                throw new Exception("SetBits: UpperBit specified is > LowerBit");
            }
            mask = mask << LowerBit;

            // Do the setting
            Value = (uint)((Value & ~mask) | (value << LowerBit));
            RegisterControl.ValueToBits(this);
            parent.WriteRegisterCallback(ConvertRegIndex.Convert(RegIndex), Value);
            parent.Invalidate();
        }
        /// <summary>
        /// Gets the bits of a register, UpperBit to LowerBit.
        /// </summary>
        /// <param name="UpperBit"></param>
        /// <param name="LowerBit"></param>
        /// <returns></returns>
        public UInt64 GetBits(UInt16 UpperBit, UInt16 LowerBit)
        {
            UInt64 mask;

            // Check if the UpperBit is not correct.
            if (UpperBit > 63)
            {
                throw new Exception("GetBits: UpperBit cannot be greater than 63");
            }
            if (LowerBit > UpperBit)
            {
                throw new Exception("Get_Bits: UpperBit specified is > LowerBit");
            }
            mask = (UpperBit - LowerBit + 1) >= 64 ? UInt64.MaxValue : ((1UL << (UpperBit - LowerBit + 1)) - 1);
            return (UInt64)(((UInt64)Value >> LowerBit) & mask);
        }
    }
    #endregion
}
