/*
 * Carries one tape entry from CalcEngine to listeners: the operation and its value, fixed at
 * construction and exposed read-only.
 */
using System;

namespace BriviNix.ElementsEx 
{
	//********************************************************************************
	// Event arguments for the calc engine CalcTapeNotify event
	//********************************************************************************
	internal class CalcTapeEventArgs : EventArgs
	{
		private CalculatorOperation _operation = CalculatorOperation.None;
		private double _value = 0;

		public CalcTapeEventArgs(CalculatorOperation operation, double Value)
		{
			_operation = operation;
			_value = Value;
		}

		public CalculatorOperation Operation
		{
			get
			{
				return _operation;
			}
		}
	
		public double Value
		{
			get
			{
				return _value;
			}
		}
	}
}
