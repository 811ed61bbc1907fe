/*
 * Base class for validity-period values in an SMS PDU, made of a format byte and an optional byte
 * array. The constructor, setData and getData each copy the array, so no caller ever shares the
 * stored buffer. Subclasses supply copy.
 */
using System;

namespace Jalterex.SMS.Pdu.Times
{
    public abstract class Time
    {
        /// <summary>
        /// These are format codes for the validity-period field. Relative is bit 4, enhanced is bit
        /// 3, and absolute sets both bits.
        /// </summary>
        protected const byte VP_field_not_present = 0;		// 00000000
		protected const byte VP_field_present_relative_format = 16;		// 00010000
		protected const byte VP_field_present_enhanced_format = 8;		// 00001000
		protected const byte VP_field_present_absolute_format = 24;		// 00011000

        protected byte[] data;
        private byte type;
		public abstract Time copy();

		protected Time(byte[] data, byte type)
		{
			this.type = type;
			// Null data stays null, and getData then returns null.
			this.data = null;
		
			if(data!=null)
			{
				this.data=new byte[data.Length];
				Array.Copy(data, 0, this.data, 0, data.Length);
			}
		}

		protected void setData(byte[] data)
		{
			// Unlike the constructor, this does not accept null, because reading data.Length
			// throws.
			this.data=new byte[data.Length];
			Array.Copy(data, 0, this.data, 0, data.Length);
		}
		
		public byte getType()
		{
			return this.type;
		}

		public byte[] getData()
		{
			if(this.data!=null)
			{
				byte[] temp=new byte[this.data.Length];
				Array.Copy(this.data, 0, temp, 0, this.data.Length);
				return temp;
			}

			return null;
		}
    }
}
