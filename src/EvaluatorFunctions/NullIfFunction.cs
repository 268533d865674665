namespace EvaluatorFunctions
{
	using System;

	/// <summary>
	/// Returns the first argument, or null when both arguments compare equal.
	/// </summary>
	internal class NullIfFunction : Function
	{
		public NullIfFunction(ExpressionParser.Context e) : base(e, 2, true)
		{
			LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
			this.propagateNulls = false;
			this.parameterTypes[0] = VistaDB.VistaDBType.Unknown;
			this.parameterTypes[1] = VistaDB.VistaDBType.Unknown;
		}
		public override VistaDB.Engine.SQL.SignatureType OnPrepare()
		{
			VistaDB.Engine.SQL.SignatureType signatureType = base.OnPrepare();
			this.dataType = this.GetParameter(0).GetDataType();
			Signature parameter = this.GetParameter(1);
			// Only a constant second argument is wrapped in a conversion to the first argument's
			// type.
			if (signatureType != VistaDB.Engine.SQL.SignatureType.Constant && parameter.GetDataType() != this.dataType && parameter.GetSignatureType() == VistaDB.Engine.SQL.SignatureType.Constant)
			{
				parameter = ConversionSignature.Create(parameter, this.dataType);
				this.SetParameter(1, parameter);
			}
			this.parameterValues[0] = CreateColumn(this.dataType);
			this.parameterValues[1] = CreateColumn(parameter.GetDataType());
			return signatureType;
		}
		protected override object ExecuteFunction()
		{
			Row.Column first = this.parameterValues[0];
			Row.Column second = this.parameterValues[1];
			// A null on either side can never match, so the first value is returned unchanged.
			if (first.IsNull || second.IsNull)
			{
				return first.Value;
			}
			if (first.InternalType == second.InternalType)
			{
				if (first.Compare(second) != 0)
				{
					return first.Value;
				}
				return null;
			}
			else
			{
				// When the types cannot be converted or conversion throws, the values count as
				// unequal and the first value is returned.
				if (!CanConvert(first.InternalType, second.InternalType))
				{
					return first.Value;
				}
				Row.Column converted = CreateColumn(this.dataType);
				try
				{
					ConvertColumn(second, converted);
				}
				catch (Exception)
				{
					return first.Value;
				}
				if (first.Compare(converted) != 0)
				{
					return first.Value;
				}
				return null;
			}
		}
	}
}
