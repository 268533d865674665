namespace HLPLNAAHBPBHCIODABJMINOELBGBDBLHPFDI
{
	/// <summary>
	/// Three-valued logic. A value fits in two bits: the row bitmap counts a slot as ON only when
	/// both bits are set (True) and clears a slot to False.
	/// </summary>
	internal static class TriState
	{
		internal enum Value : byte
		{
			False = 0,
			Undefined = 1,
			Null = 2,
			True = 3
		}

		/// <summary>
		/// NOT: True and False swap; Null and Undefined stay as they are.
		/// </summary>
		internal static Value AEGBECKEKHHEJADIEFINEJMGBMFNCHAHACKN(Value value)
		{
			switch (value)
			{
				case Value.True:
					return Value.False;
				case Value.False:
					return Value.True;
				default:
					return value;
			}
		}

		/// <summary>
		/// AND: False decides; otherwise an Undefined or Null side leaves the result so.
		/// </summary>
		internal static Value ONAOOJBIEODOLBDPPNKKJKPKMIPOMBLNMGBN(Value left, Value right)
		{
			if (left == Value.False || right == Value.False)
				return Value.False;
			if (left == Value.Undefined || right == Value.Undefined)
				return Value.Undefined;
			if (left == Value.Null || right == Value.Null)
				return Value.Null;
			return Value.True;
		}

		/// <summary>
		/// OR: True decides; otherwise an Undefined or Null side leaves the result so.
		/// </summary>
		internal static Value BOJFICPADMAKBKJOBCMKHOOOEICJJEPMIJFA(Value left, Value right)
		{
			if (left == Value.True || right == Value.True)
				return Value.True;
			if (left == Value.Undefined || right == Value.Undefined)
				return Value.Undefined;
			if (left == Value.Null || right == Value.Null)
				return Value.Null;
			return Value.False;
		}
	}
}
