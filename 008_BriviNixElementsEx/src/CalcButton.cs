/*
 * Holds the state of one calculator key: which key it is, the rectangle it occupies, its text
 * color, and whether it is visible and pressed. The label is not stored; Text derives it from the
 * key id on every read, so changing ID also changes the label. ContainsPoint hit-tests a point
 * against Position, so Position must be set before pointer checks mean anything.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BriviNix.ElementsEx
{
	//****************************************************************************
	// CalcButton
	//****************************************************************************
	[Serializable]
    internal class CalcButton
    {
        private CalculatorButton _id;
        /// <summary>
        /// Starts as an empty rectangle at the origin, so ContainsPoint returns false for every
        /// point until a real position is assigned.
        /// </summary>
        private Rectangle _position = new Rectangle();
        private Color _textColor;
        /// <summary>
        /// Both flags start false and are only stored here; nothing in this class acts on them.
        /// </summary>
        private bool _visible = false;
        private bool _pressed = false;

        public CalcButton(CalculatorButton id)
        {
            this._id = id;
        }

        public CalculatorButton ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public Rectangle Position
        {
            get
            {
                return this._position;
            }
            set
            {
                this._position = value;
            }
        }

        public Color TextColor
        {
            get
            {
                return this._textColor;
            }
            set
            {
                this._textColor = value;
            }
        }

        public bool Visible
        {
            get
            {
                return this._visible;
            }
            set
            {
                this._visible = value;
            }
        }

        /// <summary>
        /// Digits map to their numeral, operators to their symbol, and functions to short tags such
        /// as "sqrt" or "MC". Any id without a case, for example CalculatorButton.None, yields an
        /// empty string rather than an exception.
        /// </summary>
        public string Text
        {
            get
            {
                switch (this._id)
                {
                    case CalculatorButton.Add:
                        return "+";
                    case CalculatorButton.Backspace:
                        return "Back";
                    case CalculatorButton.ChangeSign:
                        return "+/-";
                    case CalculatorButton.Clear:
                        return "C";
                    case CalculatorButton.ClearEntry:
                        return "CE";
					case CalculatorButton.ClearTape:
						return "CT";
					case CalculatorButton.Decimal:
                        return ".";
                    case CalculatorButton.Divide:
                        return "/";
                    case CalculatorButton.Eight:
                        return "8";
                    case CalculatorButton.Equal:
                        return "=";
                    case CalculatorButton.Five:
                        return "5";
                    case CalculatorButton.Four:
                        return "4";
                    case CalculatorButton.Invert:
                        return "1/x";
                    case CalculatorButton.MemoryAdd:
                        return "M+";
                    case CalculatorButton.MemoryClear:
                        return "MC";
                    case CalculatorButton.MemoryRecall:
                        return "MR";
                    case CalculatorButton.MemoryStore:
                        return "MS";
                    case CalculatorButton.MemorySub:
                        return "M-";
                    case CalculatorButton.Multiply:
                        return "*";
                    case CalculatorButton.Nine:
                        return "9";
                    case CalculatorButton.One:
                        return "1";
                    case CalculatorButton.Percent:
                        return "%";
                    case CalculatorButton.Seven:
                        return "7";
                    case CalculatorButton.Six:
                        return "6";
                    case CalculatorButton.SquareRoot:
                        return "sqrt";
                    case CalculatorButton.Subtract:
                        return "-";
                    case CalculatorButton.Three:
                        return "3";
                    case CalculatorButton.Two:
                        return "2";
                    case CalculatorButton.Zero:
                        return "0";
                    default:
                        return "";
                }
            }
        }

        public bool Pressed
        {
            get
            {
                return _pressed;
            }
            set
            {
                _pressed = value;
            }
        }

        /// <summary>
        /// Rectangle.Contains counts the left and top edges as inside and the right and bottom
        /// edges as outside: for Position (10,10,20,20) the point (10,10) hits but (30,30) does
        /// not.
        /// </summary>
        public bool ContainsPoint(Point point)
        {
            return _position.Contains(point);
        }

        /// <summary>
        /// Same test as the Point overload, with the coordinates passed separately.
        /// </summary>
        public bool ContainsPoint(int x, int y)
        {
            return _position.Contains(x, y);
        }
    }
}
