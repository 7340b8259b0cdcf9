/*
 * Implements an immediate-execution calculator. Digit keys build the current entry in _value, and
 * each operator key first applies the pending operator to the stored left operand cLastValue and
 * the entry, then becomes the pending operator itself. There is no precedence, so 2 + 3 * 4 =
 * gives (2 + 3) * 4 = 20. ButtonPress routes key ids to the Perform methods and to AppendDigit and
 * RemoveDigit, while cAllowBackup tells whether a number is still being typed. Memory keys use a
 * separate _memory register, and operator, equal and clear keys report to CalcTapeNotify
 * subscribers.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;

namespace BriviNix.ElementsEx 
{
	//********************************************************************************
	// CalcEngine
	//		Handles the calculation logic of the Calculator Control
	// NOTE: This class contains only the logic for a basic 'four function' calculator
	//********************************************************************************
	[Serializable]
    internal class CalcEngine
    {
		public delegate void CalcTapeEventHandler(object sender, CalcTapeEventArgs e);

		private const int cMaxFixedDecimals = 17;

		// Number Format Info
		private NumberFormatInfo cNfi;
		/// <summary>
		/// Saved earlier states of the number being typed, newest at index 0; AppendDigit pushes
		/// before each key after the first and RemoveDigit pops to undo one key.
		/// </summary>
		private ArrayList cBackupList = null;

		// to support unlimited bits of precision for entry of decimals
		private double _value = 0;
		private double _memory = 0;
		/// <summary>
		/// -1 means no fixed precision, so DisplayText falls back to double.ToString(); 0 to 17
		/// fixes that many fractional digits.
		/// </summary>
		private int _decimals = -1;
		//// for backup/computation of last value entered
		private double cLastValue = 0;
		/// <summary>
		/// True while a number is being typed; operator, function and memory keys set it false so
		/// the next digit replaces the value instead of extending it.
		/// </summary>
		private bool cAllowBackup = false;
		// cDecimalPlaceEntry holds the number of tenths entered when
		// the user is inputting decimal entries
		private int cDecimalPlaceEntry = 0;
		/// <summary>
		/// Operator waiting for its right operand; with None the next operator key does no
		/// arithmetic and just records the entry as its left operand.
		/// </summary>
		private CalculatorButton cLastOp = CalculatorButton.None;
		// CalcTape event object. Called when math operator buttons are clicked
		private CalcTapeEventHandler cCalcTapeNotify = null;

		/// <summary>
		/// Only the separators are copied from the current culture into a private NumberFormatInfo,
		/// so the separator properties can change them without affecting the culture.
		/// </summary>
		public CalcEngine()
        {
            cBackupList = new ArrayList();

            cNfi = new NumberFormatInfo();
            cNfi.NumberDecimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            cNfi.NumberGroupSeparator = NumberFormatInfo.CurrentInfo.NumberGroupSeparator;
        }

        public double Value
        {
            get
            {
                return _value;
            }
            // Resets the entry state first, so an assigned value counts as a finished number and
            // the next digit starts a new one; the pending operator is kept.
            set
            {
                Clear();
                _value = value;
            }
        }

        public double Memory
        {
            get
            {
                return _memory;
            }
        }

        public string DecimalSeparator
        {
            get
            {
                return cNfi.NumberDecimalSeparator;
            }
            set
            {
                cNfi.NumberDecimalSeparator = value;
            }
        }

        public string GroupSeparator
        {
            get
            {
                return cNfi.NumberGroupSeparator;
            }
            set
            {
                cNfi.NumberGroupSeparator = value;
            }
        }

        public int Decimals
        {
            get
            {
                return _decimals;
            }
            // Clamps into -1 or 0..17: 5 stays 5, 40 becomes 17, any negative becomes -1.
            set
            {
                if (value >= 0)
                    _decimals = (value <= cMaxFixedDecimals) ? value : cMaxFixedDecimals;
                else
                    _decimals = -1;
            }
        }

		public string DisplayText
		{
			// While typing, precision follows the keys entered instead of Decimals:
			// cDecimalPlaceEntry counts the separator plus fractional digits, so one less is
			// shown. 1 . 5 leaves it at 2 and shows "1.5"; 1 . 5 0 leaves it at 3 and shows
			// "1.50", keeping the typed zero.
			get
			{
				if (cAllowBackup)
				{
					if (cDecimalPlaceEntry > 0)
					{
						cNfi.NumberDecimalDigits = cDecimalPlaceEntry - 1;
						return _value.ToString("F", cNfi);
					}
					else
						return _value.ToString();				
				}
				else
				{
					// NumberDecimalDigits is overwritten on each read because the "F" format takes
					// its precision from it.
					if (_decimals >= 0)
					{
						cNfi.NumberDecimalDigits = _decimals;
						return _value.ToString("F", cNfi);						
					}
					else
						return _value.ToString();
				}
			}
			set
			{
				Clear();
				try
				{
					this._value = Convert.ToDouble(value);
				}
				catch
				{
				}
			}
		}

		public event CalcTapeEventHandler CalcTapeNotify
		{
			add
			{
				cCalcTapeNotify += value;	
			}
			remove
			{
				cCalcTapeNotify -= value;	
			}
		}

        /// <summary>
        /// Resets only the entry: value, typing flag, decimal counter and backup list. The pending
        /// operator, its left operand and memory survive, which lets ClearEntry keep a calculation
        /// in progress.
        /// </summary>
        public void Clear()
        {
            this._value = 0;
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;
            this.cBackupList.Clear();
        }

        /// <summary>
        /// The decimal key is passed to AppendDigit as -1. Any id without a case, such as ClearTape
        /// or None, throws.
        /// </summary>
        public void ButtonPress(CalculatorButton button)
        {
            switch (button)
            {
                case CalculatorButton.Add:
                    this.PerformAdd();
                    break;
                case CalculatorButton.Backspace:
                    this.RemoveDigit();
                    break;
                case CalculatorButton.ChangeSign:
                    this.PerformChangeSign();
                    break;
                case CalculatorButton.Clear:
                    this.PerformClear();
                    break;
                case CalculatorButton.ClearEntry:
                    this.PerformClearEntry();
                    break;
                case CalculatorButton.Decimal:
                    this.AppendDigit(-1);
                    break;
                case CalculatorButton.Divide:
                    this.PerformDivide();
                    break;
                case CalculatorButton.Eight:
                    this.AppendDigit(8);
                    break;
                case CalculatorButton.Equal:
                    this.PerformEqual();
                    break;
                case CalculatorButton.Five:
                    this.AppendDigit(5);
                    break;
                case CalculatorButton.Four:
                    this.AppendDigit(4);
                    break;
                case CalculatorButton.Invert:
                    this.PerformInvert();
                    break;
                case CalculatorButton.MemoryAdd:
                    this.PerformMemAdd();
                    break;
                case CalculatorButton.MemoryClear:
                    this.PerformMemClear();
                    break;
                case CalculatorButton.MemoryRecall:
                    this.PerformMemRecall();
                    break;
                case CalculatorButton.MemoryStore:
                    this.PerformMemStore();
                    break;
                case CalculatorButton.MemorySub:
                    this.PerformMemSubtract();
                    break;
                case CalculatorButton.Multiply:
                    this.PerformMultiply();
                    break;
                case CalculatorButton.Nine:
                    this.AppendDigit(9);
                    break;
                case CalculatorButton.One:
                    this.AppendDigit(1);
                    break;
                case CalculatorButton.Percent:
                    this.PerformPercent();
                    break;
                case CalculatorButton.Seven:
                    this.AppendDigit(7);
                    break;
                case CalculatorButton.Six:
                    this.AppendDigit(6);
                    break;
                case CalculatorButton.SquareRoot:
                    this.PerformSqrt();
                    break;
                case CalculatorButton.Subtract:
                    this.PerformSubtract();
                    break;
                case CalculatorButton.Three:
                    this.AppendDigit(3);
                    break;
                case CalculatorButton.Two:
                    this.AppendDigit(2);
                    break;
                case CalculatorButton.Zero:
                    this.AppendDigit(0);
                    break;
                default:
                    throw new Exception("CalcEngine: Invalid Button ID");
            }
        }

        /// <summary>
        /// The tape gets the operand as entered, before the pending operation runs; afterwards
        /// _value holds the running result, copied into cLastValue as the left operand. Subtract,
        /// Multiply and Divide follow the same steps.
        /// </summary>
        public void PerformAdd()
        {
            OnTapeNotify(CalculatorOperation.Add, _value);

            if (cLastOp != CalculatorButton.None)
                this.DoTwoOperandMath(cLastOp);

            this.cLastOp = CalculatorButton.Add;
            this.cLastValue = this._value;
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;
        }

        public void PerformSubtract()
        {
            OnTapeNotify(CalculatorOperation.Subtract, _value);

            if (cLastOp != CalculatorButton.None)
                this.DoTwoOperandMath(cLastOp);

            this.cLastOp = CalculatorButton.Subtract;
            this.cLastValue = this._value;
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;
        }

        public void PerformMultiply()
        {
            OnTapeNotify(CalculatorOperation.Multiply, _value);

            if (cLastOp != CalculatorButton.None)
                this.DoTwoOperandMath(cLastOp);

            this.cLastOp = CalculatorButton.Multiply;
            this.cLastValue = this._value;
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;
        }

        public void PerformDivide()
        {
            OnTapeNotify(CalculatorOperation.Divide, _value);

            if (cLastOp != CalculatorButton.None)
                this.DoTwoOperandMath(cLastOp);

            this.cLastOp = CalculatorButton.Divide;
            this.cLastValue = this._value;
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;
        }

        /// <summary>
        /// Sends None with the last operand before computing, then Equal with the result. Clearing
        /// the pending operator means a following operator key starts from the shown result without
        /// repeating the last operation.
        /// </summary>
        public void PerformEqual()
        {
            OnTapeNotify(CalculatorOperation.None, _value);

            if (cLastOp != CalculatorButton.None)
                this.DoTwoOperandMath(cLastOp);

            this.cLastOp = CalculatorButton.None;
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;

            OnTapeNotify(CalculatorOperation.Equal, _value);
        }

        /// <summary>
        /// Leaves the typing state alone, so further digits keep extending the negated number.
        /// </summary>
        public void PerformChangeSign()
        {
            this._value = -this._value;
        }

        public void PerformInvert()
        {
            this._value = 1 / this._value;
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;
        }

        public void PerformSqrt()
        {
            this._value = Math.Sqrt(this._value);
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;
        }

        /// <summary>
        /// Without a pending operator this only divides by 100; with one it takes that percentage
        /// of the left operand, so 200 + 10 % shows 20 and = then gives 220.
        /// </summary>
        public void PerformPercent()
        {
            this._value /= 100;
            if (this.cLastOp != CalculatorButton.None)
                this._value *= this.cLastValue;
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;
        }

        /// <summary>
        /// Unlike ClearEntry, also drops the pending operator and its left operand before notifying
        /// the tape; memory survives.
        /// </summary>
        public void PerformClear()
        {
            this.Clear();
            this.cLastOp = CalculatorButton.None;
            this.cLastValue = 0;
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;

            OnTapeNotify(CalculatorOperation.Clear, _value);
        }

        public void PerformClearEntry()
        {
            this.Clear();
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;
        }

        /// <summary>
        /// Every memory key ends typing, so a digit pressed next starts a new number.
        /// </summary>
        public void PerformMemAdd()
        {
            this._memory += this._value;
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;
        }

        public void PerformMemSubtract()
        {
            this._memory -= this._value;
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;
        }

        public void PerformMemStore()
        {
            this._memory = this._value;
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;
        }

        public void PerformMemRecall()
        {
            this._value = this._memory;
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;
        }

        public void PerformMemClear()
        {
            this._memory = 0;
            this.cAllowBackup = false;
            this.cDecimalPlaceEntry = 0;
        }

        /// <summary>
        /// Computes cLastValue op _value and writes the result into both fields: for 10 - 4 both
        /// become 6. Any other id changes nothing.
        /// </summary>
        private void DoTwoOperandMath(CalculatorButton opId)
        {
            switch (opId)
            {
                case CalculatorButton.Add:
                    this.cLastValue += this._value;
                    this._value = this.cLastValue;
                    break;
                // A zero divisor yields infinity or NaN under double rules rather than an
                // exception.
                case CalculatorButton.Divide:
                    this.cLastValue /= this._value;
                    this._value = this.cLastValue;
                    break;
                case CalculatorButton.Multiply:
                    this.cLastValue *= this._value;
                    this._value = this.cLastValue;
                    break;
                case CalculatorButton.Subtract:
                    this.cLastValue -= this._value;
                    this._value = this.cLastValue;
                    break;
            }
        }

        /// <summary>
        /// The first key of a new number clears everything, including the backup list; later keys
        /// save the current value first so Backspace can restore it.
        /// </summary>
        private void AppendDigit(int newDigit)
        {
            // Throw out current number if its a new entry
            if (!this.cAllowBackup)
                this.Clear();
            else
                cBackupList.Insert(0, this._value);

            this.cAllowBackup = true;

            // Append digit
            if (newDigit == -1)
            {
                // if decimal was pressed, just update the entry flag
                if (cDecimalPlaceEntry == 0)
                    cDecimalPlaceEntry = 1;
            }
            else
            {
                // Before the separator the value shifts left: 12 then 3 gives 12 * 10 + 3 = 123.
                // After it each digit is scaled by 10^-n, n being the counter before incrementing,
                // so 1 . 5 adds 5 * 0.1.
                double multiplier = (double)1;

                if (cDecimalPlaceEntry > 0)
                {
                    multiplier = Math.Pow(10, -cDecimalPlaceEntry);
                    ++cDecimalPlaceEntry;
                }
                else
                    this._value *= 10;

                // Negative values subtract the digit so the magnitude grows: -12 then 3 gives -120
                // - 3 = -123.
                if (this._value >= 0)
                    this._value += (double)newDigit * multiplier;
                else
                    this._value -= (double)newDigit * multiplier;
            }
        }

        /// <summary>
        /// Sign changes made while typing are not saved, so the current sign is reapplied to the
        /// restored value: 12, ChangeSign, Backspace gives -1.
        /// </summary>
        private void RemoveDigit()
        {
            // backspace only continues functioning while we are entering a number (not after operator)
            // and while there are items in the backup list
            if (cAllowBackup)
            {
                if (cBackupList.Count > 0)
                {
                    double newValue = (double)cBackupList[0];
                    if (this._value < 0)
                        this._value = newValue < 0 ? newValue : -newValue;
                    else
                        this._value = newValue < 0 ? -newValue : newValue;
                    cBackupList.RemoveAt(0);
                }
                else
                {
                    // An empty list means the entry is back to its first key, so Backspace shows 0
                    // and ends typing.
                    this._value = 0;
                    this.cAllowBackup = false;
                    return;
                }

                if (cDecimalPlaceEntry > 0)
                    --cDecimalPlaceEntry;
            }
        }

        /// <summary>
        /// Does nothing without subscribers; otherwise each call builds new args holding the
        /// operation and value.
        /// </summary>
        private void OnTapeNotify(CalculatorOperation operation, double Value)
        {
            if (cCalcTapeNotify != null)
                cCalcTapeNotify(this, new CalcTapeEventArgs(operation, Value));
        }
    }
}
