/*
 * Implements a set of OCL operations as subclasses of OclOperationBase. Each class declares its
 * OCL name, parameter types and result type in Init through InternalInit, and computes its value
 * in Evaluate. Evaluate reads its inputs from Params.Values in declared parameter order,
 * converting them through the Support getters, and writes Params.Result in one of three ways: a
 * MakeNew* helper, setting a reference or default value, or handing over a newly created
 * collection with SetOwnedElement. Every class has a static constructor that runs the class
 * constructor of BoldOclSymbolImplementations before the operation class is first used.
 */
namespace Elrevia.Eco.Internal {
    using System;
    using System.Text.RegularExpressions;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.ObjectRepresentation;

    /// <summary>
    /// The attribute gives the resource key for this operation's help text.
    /// </summary>
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpoclIsKindOf")]
    internal class IsKindOfOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        /// <summary>
        /// Registers oclIsKindOf with two parameters, the tested value with no declared type and a
        /// type value, and a Boolean result.
        /// </summary>
        protected override void Init() {
            this.InternalInit("oclIsKindOf", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        null,
                        this.Support.TypeType}, this.Support.BooleanType);
        }
        
        /// <summary>
        /// The type argument is checked before the element is looked at, so a non-type argument
        /// raises even when the element is null.
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            if ((this.Support.GetAsType(Params.Values[1]) == null)) {
                // The error message is built from a resource string plus a byte 0 and the
                // operation name, passed as format arguments.
                throw new EBoldOclRunTimeError(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeArgrtIsNotType"), new object[] {
                            ((byte)(0)),
                            "->oclIsKindOf"}, EBoldOCLError.ErrorFlags.aftError);
            }
            // A null element gives false instead of raising an error. IsA also accepts subtypes of
            // the given type, unlike oclIsTypeOf. A navigated single link is judged by the object
            // it holds, not by the link end's declared type.
            Elrevia.Eco.ObjectRepresentation.IElement element = Params.Values[0].Element;
            if (element is Elrevia.Eco.ObjectRepresentation.IObject) element = ((Elrevia.Eco.ObjectRepresentation.IObject)element).ObjectInstance;
            // The classifier test runs through EcoClassifier.IsA on the unwrapped element's
            // UmlType. GetAsType is called a second time here after the check above.
            this.Support.MakeNewBoolean(Params.Result, ((element != null) 
                            && element.UmlType.EcoClassifier.IsA(this.Support.GetAsType(Params.Values[1]))));
        }

        /// <summary>
        /// RunClassConstructor runs the static initializer of BoldOclSymbolImplementations at most
        /// once per application domain, so this class can rely on it being done before use.
        /// </summary>
        static IsKindOfOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpOclIsTypeOf")]
    internal class IsTypeOfOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("oclIsTypeOf", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        null,
                        this.Support.TypeType}, this.Support.BooleanType);
        }
        
        /// <summary>
        /// As in oclIsKindOf, a non-type argument raises before the element is examined.
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            if ((this.Support.GetAsType(Params.Values[1]) == null)) {
                throw new EBoldOclRunTimeError(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeArgrtIsNotType"), new object[] {
                            ((byte)(0)),
                            "->oclIsTypeOf"}, EBoldOCLError.ErrorFlags.aftError);
            }
            // This is an exact classifier comparison, so an instance of a subtype gives false. A
            // null element gives false. A navigated single link is judged by the object it holds.
            Elrevia.Eco.ObjectRepresentation.IElement element = Params.Values[0].Element;
            if (element is Elrevia.Eco.ObjectRepresentation.IObject) element = ((Elrevia.Eco.ObjectRepresentation.IObject)element).ObjectInstance;
            this.Support.MakeNewBoolean(Params.Result, ((element != null) 
                            && (element.UmlType == this.Support.GetAsType(Params.Values[1]))));
        }

        static IsTypeOfOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpoclType")]
    internal class OclTypeOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        /// <summary>
        /// Takes one untyped value and returns a type value.
        /// </summary>
        protected override void Init() {
            this.InternalInit("oclType", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        null}, this.Support.TypeType);
        }
        
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            // Unlike oclIsKindOf and oclIsTypeOf, this does not unwrap IObject.ObjectInstance. The
            // classifier reported is the element's own UmlType.
            if ((Params.Values[0].Element != null)) {
                Params.Result.SetReferenceClassifier(Params.Values[0].Element.UmlType);
            }
            else {
                // A null element gives the type's default value from Support rather than a
                // classifier reference.
                Params.Result.SetDefaultValue(this.Support);
            }
        }

        static OclTypeOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpPad")]
    internal class PadOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("pad", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.StringType,
                        this.Support.IntegerType,
                        this.Support.StringType}, this.Support.StringType);
        }
        
        /// <summary>
        /// Left-pads the first argument to an exact length with repetitions of the pad string and
        /// keeps the rightmost characters. For "42", size 5, pad "0": "042", "0042", "00042", which
        /// is returned as is. For pad "ab": "ab42" then "abab42", which has length 6, so it is cut
        /// to "bab42".
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            string vString;
            int vPadSize;
            string vPadChar;
            vString = this.Support.GetAsString(Params.Values[0]);
            vPadSize = this.Support.GetAsInteger(Params.Values[1]);
            // A string already at or beyond the requested size is returned unchanged and never
            // truncated. In that case the pad argument is neither read nor checked. A null string
            // counts as length 0.
            if ((vString == null ? 0 : vString.Length) < vPadSize) {
                vPadChar = this.Support.GetAsString(Params.Values[2]);
                // An empty pad string would leave the length unchanged, and the loop below would
                // never end, so it is rejected here.
                if (string.IsNullOrEmpty(vPadChar)) {
                    throw new EBoldOclRunTimeError(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BoldOclError), "Elrevia.Eco.Internal.BoldOclError:bortePadStringEmpty"), new object[] {
                                ((byte)(0))}, EBoldOCLError.ErrorFlags.aftError);
                }
                // Prepending to a null string gives the pad string itself, so a null source comes
                // out as pure padding.
                for (; ((vString == null ? 0 : vString.Length) < vPadSize); ) {
                    vString = (vPadChar + vString);
                }
                if ((vString.Length != vPadSize)) {
                    // The start index works out to Length - vPadSize. That drops the overshoot
                    // from the left end, where the padding is, and keeps the original text intact.
                    vString = vString.Substring((((vString.Length - vPadSize) + 1) - 1), vPadSize);
                }
            }
            this.Support.MakeNewString(Params.Result, vString);
        }

        static PadOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpPostPad")]
    internal class PostPadOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("postPad", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.StringType,
                        this.Support.IntegerType,
                        this.Support.StringType}, this.Support.StringType);
        }
        
        /// <summary>
        /// Right-pads like pad but appends the pad string and keeps the leftmost characters. For
        /// "42", size 5, pad "ab": "42ab" then "42abab", which is cut to "42aba".
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            string vString;
            int vPadSize;
            string vPadChar;
            vString = this.Support.GetAsString(Params.Values[0]);
            vPadSize = this.Support.GetAsInteger(Params.Values[1]);
            // As in pad, a string at or beyond the size comes back unchanged, and only then is the
            // pad string left unchecked.
            if ((vString == null ? 0 : vString.Length) < vPadSize) {
                vPadChar = this.Support.GetAsString(Params.Values[2]);
                if (string.IsNullOrEmpty(vPadChar)) {
                    throw new EBoldOclRunTimeError(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BoldOclError), "Elrevia.Eco.Internal.BoldOclError:bortePadStringEmpty"), new object[] {
                                ((byte)(0))}, EBoldOCLError.ErrorFlags.aftError);
                }
                for (; ((vString == null ? 0 : vString.Length) < vPadSize); ) {
                    vString = (vString + vPadChar);
                }
                if ((vString.Length != vPadSize)) {
                    // Cutting from index 0 drops the overshoot from the right end, so the original
                    // text stays at the front.
                    vString = vString.Substring(0, vPadSize);
                }
            }
            this.Support.MakeNewString(Params.Result, vString);
        }

        static PostPadOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpPrepend")]
    internal class PrependOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            // The result type is deduced as the least common type of the list and the element
            // being added.
            this.InternalInit("prepend", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.ListType,
                        this.Support.ObjectType}, Elrevia.Eco.Ocl.Support.OclResultTypeDeduceMethod.LeastCommonType_SourceAndFirstParam);
        }
        
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            // Puts the source value into Result first, by transfer or clone as Support decides, so
            // the insertion below works on the result and not on Params.Values[0] itself.
            this.Support.TransferOrClone(Params.Values[0], Params.Result);
            // When the result is not a list, it is left as transferred and nothing is inserted.
            if ((this.Support.GetAsList(Params.Result) != null)) {
                // Inserting at index 0 places the element before all existing items: prepending x
                // to [a, b] gives [x, a, b].
                this.Support.GetAsList(Params.Result).Insert(0, Params.Values[1].Element);
            }
        }

        static PrependOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpRegExpMatch")]
    internal class RegExpMatchOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("regExpMatch", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.StringType,
                        this.Support.StringType}, this.Support.BooleanType);
        }
        
        /// <summary>
        /// A new Regex is built from the pattern on every call. Regex.IsMatch finds a match
        /// anywhere in the input unless the pattern is anchored, so pattern "b" matches "abc".
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            Regex vRegExp;
            // The Regex constructor throws ArgumentException for an invalid pattern and
            // ArgumentNullException for a null one. These propagate out of Evaluate.
            vRegExp = new Regex(this.Support.GetAsString(Params.Values[1]));
            // IsMatch throws ArgumentNullException when the input string is null.
            this.Support.MakeNewBoolean(Params.Result, vRegExp.IsMatch(this.Support.GetAsString(Params.Values[0])));
        }

        static RegExpMatchOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpRound")]
    internal class RoundOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("round", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.RealType}, this.Support.IntegerType);
        }
        
        /// <summary>
        /// Math.Round uses banker's rounding by default, so midpoints go to the even neighbour: 2.5
        /// gives 2, 3.5 gives 4, and -2.5 gives -2.
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            int vRet_Round;
            // Only the conversion to long sits inside checked, so a rounded value outside the long
            // range, or NaN, raises OverflowException there. The outer cast to int is outside that
            // checked expression.
            vRet_Round = ((int)(checked((long)(Math.Round(this.Support.GetAsNumeric(Params.Values[0]))))));
            this.Support.MakeNewInteger(Params.Result, vRet_Round);
        }

        static RoundOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpsafeCast")]
    internal class SafeCastOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            // The result type is deduced by the MetaType method from the type argument, not from
            // the source value.
            this.InternalInit("safeCast", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        null,
                        this.Support.TypeType}, Elrevia.Eco.Ocl.Support.OclResultTypeDeduceMethod.MetaType);
        }
        
        /// <summary>
        /// Checks the type argument first, as the type tests do, and raises when it is not a type.
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            if ((this.Support.GetAsType(Params.Values[1]) == null)) {
                throw new EBoldOclRunTimeError(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeArgrtIsNotType"), new object[] {
                            ((byte)(0)),
                            ".safeCast"}, EBoldOCLError.ErrorFlags.aftError);
            }
            // A null element passes through as a null reference. A non-null element is kept only
            // if its classifier ConformsTo the target type. Unlike oclIsKindOf, an IObject is not
            // unwrapped to its ObjectInstance first.
            if (((Params.Values[0].Element == null) 
                        || Params.Values[0].Element.UmlType.EcoClassifier.ConformsTo(this.Support.GetAsType(Params.Values[1])))) {
                Params.Result.SetReferenceElement(Params.Values[0].Element);
            }
            else {
                // A value that does not conform gives the default value instead of an error.
                Params.Result.SetDefaultValue(this.Support);
            }
        }

        static SafeCastOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpStrToDate")]
    internal class StrToDateOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("strToDate", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.StringType}, this.Support.DateTimeType);
        }
        
        /// <summary>
        /// Convert.ToDateTime parses with the current thread culture and keeps any time part of the
        /// input. It returns DateTime.MinValue for a null string and throws FormatException for
        /// text it cannot parse.
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            DateTime vRetValue_StrToDateTime;
            vRetValue_StrToDateTime = Convert.ToDateTime(this.Support.GetAsString(Params.Values[0]));
            this.Support.MakeNewDateTime(Params.Result, vRetValue_StrToDateTime);
        }

        static StrToDateOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpStrToDateTime")]
    internal class StrToDateTimeOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("strToDateTime", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.StringType}, this.Support.DateTimeType);
        }
        
        /// <summary>
        /// Evaluate has the same body as strToDate, so both names accept and return the same values
        /// for the same input.
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            DateTime vRetValue_StrToDateTime;
            vRetValue_StrToDateTime = Convert.ToDateTime(this.Support.GetAsString(Params.Values[0]));
            this.Support.MakeNewDateTime(Params.Result, vRetValue_StrToDateTime);
        }

        static StrToDateTimeOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpstrToInt")]
    internal class StrToIntOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("strToInt", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.StringType}, this.Support.IntegerType);
        }
        
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            // Passes 0 to BoldUtils.StrToIntDef as the default argument.
            this.Support.MakeNewInteger(Params.Result, BoldUtils.StrToIntDef(this.Support.GetAsString(Params.Values[0]), 0));
        }

        static StrToIntOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpStrToTime")]
    internal class StrToTimeOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("strToTime", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.StringType}, this.Support.TimeSpanType);
        }
        
        /// <summary>
        /// TimeSpan.Parse reads forms such as "12:30" (12 hours 30 minutes) or "1.02:03:04" (1 day,
        /// 2 hours, 3 minutes, 4 seconds). It throws ArgumentNullException for null,
        /// FormatException for bad text, and OverflowException when the value is out of range.
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            TimeSpan vRetValue_StrToTime;
            vRetValue_StrToTime = TimeSpan.Parse(this.Support.GetAsString(Params.Values[0]));
            this.Support.MakeNewTimeSpan(Params.Result, vRetValue_StrToTime);
        }

        static StrToTimeOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpSubSequence")]
    internal class SubSequenceOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("subSequence", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.ListType,
                        this.Support.IntegerType,
                        this.Support.IntegerType}, Elrevia.Eco.Ocl.Support.OclResultTypeDeduceMethod.TypeOfSource);
        }
        
        /// <summary>
        /// Copies the items between two 1-based, inclusive positions into a new collection of the
        /// result's OCL type. For five items, from 2 to 4 reads indexes 1 to 3 and returns items 2,
        /// 3 and 4.
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            int ofrom_Index;
            int ito_index;
            int vi;
            Elrevia.Eco.ObjectRepresentation.IElementCollection vResult;
            Elrevia.Eco.ObjectRepresentation.IElementCollection vList;
            // A source that is not a list raises an error. Every other input shape yields a
            // collection, possibly an empty one.
            if ((this.Support.GetAsList(Params.Values[0]) == null)) {
                throw new EBoldOclRunTimeError(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BoldOclError), "Elrevia.Eco.Internal.BoldOclError:boeArgrtIsNotList"), new object[] {
                            ((byte)(0)),
                            "->subSequence"}, EBoldOCLError.ErrorFlags.aftError);
            }
            vList = this.Support.GetAsList(Params.Values[0]);
            // Subtracting 1 turns the OCL positions into 0-based indexes for the loop.
            ofrom_Index = (this.Support.GetAsInteger(Params.Values[1]) - 1);
            ito_index = (this.Support.GetAsInteger(Params.Values[2]) - 1);
            vResult = ((Elrevia.Eco.ObjectRepresentation.IElementCollection)(this.Support.CreateNewVariable(Params.Result.OclType)));
            // Clamping from below and above means out-of-range bounds shrink the window instead of
            // failing. For five items, from 0 to 10 returns all five.
            if ((ofrom_Index < 0)) {
                ofrom_Index = 0;
            }
            if ((ito_index > (vList.Count - 1))) {
                ito_index = (vList.Count - 1);
            }
            // When from ends up past to, for example from 4 to 2, or when to was below 1, the loop
            // does not run and the result is empty.
            for (vi = ofrom_Index; (vi <= ito_index); vi++) {
                vResult.Add(vList[vi]);
            }
            // Ownership of the filled collection passes to Result.
            Params.Result.SetOwnedElement(vResult);
        }

        static SubSequenceOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpSubString")]
    internal class SubStringOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("subString", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.StringType,
                        this.Support.IntegerType,
                        this.Support.IntegerType}, this.Support.StringType);
        }
        
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            int vFrom_Index;
            int vTo_Index;
            string vResult;
            vFrom_Index = this.Support.GetAsInteger(Params.Values[1]);
            vTo_Index = this.Support.GetAsInteger(Params.Values[2]);
            // The count passed to Copy is to - from + 1, the number of positions from vFrom_Index
            // through vTo_Index. From 2 to 4 gives Copy(s, 2, 3).
            vResult = Elrevia.Delphi.Units.System.Copy(this.Support.GetAsString(Params.Values[0]), vFrom_Index, ((vTo_Index - vFrom_Index) + 1));
            this.Support.MakeNewString(Params.Result, vResult);
        }

        static SubStringOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpSumDecimal")]
    internal class SumDecimalOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            // Registered under the name sum for decimal lists. The result type is the element type
            // of the source list.
            this.InternalInit("sum", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.DecimalListType}, Elrevia.Eco.Ocl.Support.OclResultTypeDeduceMethod.ListElementTypeOfSource);
        }
        
        /// <summary>
        /// Adds the list's items as decimals from index 0 upward. [1.5, 2.25] gives 3.75.
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            decimal vRetValue_SumDecimal;
            int vi_Sum_Decimal;
            Elrevia.Eco.ObjectRepresentation.IElementCollection vList;
            vRetValue_SumDecimal = 0;
            vList = this.Support.GetAsList(Params.Values[0]);
            // A null list and an empty list both give 0.
            if ((vList == null)) {
                vRetValue_SumDecimal = 0;
            }
            else {
                for (vi_Sum_Decimal = 0; (vi_Sum_Decimal < vList.Count); vi_Sum_Decimal++) {
                    // Decimal addition throws OverflowException when the running total exceeds the
                    // decimal range.
                    vRetValue_SumDecimal = (vRetValue_SumDecimal + this.Support.GetAsDecimal(vList[vi_Sum_Decimal]));
                }
            }
            this.Support.MakeNewDecimal(Params.Result, vRetValue_SumDecimal);
        }

        static SumDecimalOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpsumTime")]
    internal class SumTimeOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("sumTime", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.TimeSpanListType}, this.Support.TimeSpanType);
        }
        
        /// <summary>
        /// Adds every TimeSpan in the list, starting from TimeSpan.Zero. 1:30 plus 0:45 gives 2:15,
        /// and a null or empty list gives zero.
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            TimeSpan vRetValue_SumTime;
            int vi_sum_time;
            Elrevia.Eco.ObjectRepresentation.IElementCollection vList;
            vRetValue_SumTime = TimeSpan.Zero;
            vList = this.Support.GetAsList(Params.Values[0]);
            if ((vList != null)) {
                for (vi_sum_time = 0; (vi_sum_time < vList.Count); vi_sum_time++) {
                    // TimeSpan.Add throws OverflowException when the total leaves the TimeSpan
                    // range.
                    vRetValue_SumTime = vRetValue_SumTime.Add(this.Support.GetAsTimeSpan(vList[vi_sum_time]));
                }
            }
            this.Support.MakeNewTimeSpan(Params.Result, vRetValue_SumTime);
        }

        static SumTimeOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpSuperTypes")]
    internal class SuperTypesOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("superTypes", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.TypeType}, this.Support.StringListType);
        }
        
        /// <summary>
        /// Returns the names of the entries in the classifier's SuperTypes collection, in that
        /// collection's order, as a list of strings.
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            Elrevia.Eco.ObjectRepresentation.IElementCollection vResult;
            Elrevia.Eco.UmlRt.IClassifier vClass_SuperTypes;
            int I;
            vResult = ((Elrevia.Eco.ObjectRepresentation.IElementCollection)(this.Support.CreateNewVariable(this.Support.StringListType)));
            // The collection is handed to Result before it is filled. Later Add calls still land
            // in the result because the same collection object is filled afterwards.
            Params.Result.SetOwnedElement(vResult);
            vClass_SuperTypes = Params.Values[0].ClassifierValue;
            // A value without a classifier gives an empty list rather than an error.
            if ((vClass_SuperTypes != null)) {
                for (I = 0; (I < vClass_SuperTypes.SuperTypes.Count); I++) {
                    // Each name is wrapped as a new String constant before being added.
                    vResult.Add(this.Support.CreateNewConstant(this.Support.StringType, vClass_SuperTypes.SuperTypes[I].Name));
                }
            }
        }

        static SuperTypesOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpSymmetricDifference")]
    internal class SymmetricDifferenceOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("symmetricDifference", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.ListType,
                        this.Support.ListType}, Elrevia.Eco.Ocl.Support.OclResultTypeDeduceMethod.LeastCommonType_SourceAndFirstParam);
        }
        
        /// <summary>
        /// Collects the items of each list that are missing from the other: first those from the
        /// first list, then those from the second. [a, b, c] and [b, d] give [a, c, d].
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            int vI_SymmetricDifference;
            Elrevia.Eco.ObjectRepresentation.IElementCollection vResult;
            Elrevia.Eco.ObjectRepresentation.IElementCollection vList1;
            Elrevia.Eco.ObjectRepresentation.IElementCollection vList2;
            vList1 = this.Support.GetAsList(Params.Values[0]);
            vList2 = this.Support.GetAsList(Params.Values[1]);
            // When the first value is not a list, the result is that first value as transferred or
            // cloned, and the second value is ignored.
            if ((vList1 == null)) {
                this.Support.TransferOrClone(Params.Values[0], Params.Result);
            }
            else {
                // When only the second value is not a list, the result is that second value.
                if ((vList2 == null)) {
                    this.Support.TransferOrClone(Params.Values[1], Params.Result);
                }
                else {
                    vResult = ((Elrevia.Eco.ObjectRepresentation.IElementCollection)(this.Support.CreateNewVariable(Params.Result.OclType)));
                    // Duplicates inside one list are kept. [a, a] against an empty list gives [a,
                    // a].
                    for (vI_SymmetricDifference = 0; (vI_SymmetricDifference < vList1.Count); vI_SymmetricDifference++) {
                        if ((!(vList2.Contains(vList1[vI_SymmetricDifference]))))
                                {
                            vResult.Add(vList1[vI_SymmetricDifference]);
                        }
                    }
                    for (vI_SymmetricDifference = 0; (vI_SymmetricDifference < vList2.Count); vI_SymmetricDifference++) {
                        if ((!(vList1.Contains(vList2[vI_SymmetricDifference]))))
                                {
                            vResult.Add(vList2[vI_SymmetricDifference]);
                        }
                    }
                    Params.Result.SetOwnedElement(vResult);
                }
            }
        }

        static SymmetricDifferenceOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpTaggedValue")]
    internal class TaggedValueOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("taggedValue", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.ObjectType,
                        this.Support.StringType}, this.Support.StringType);
        }
        
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            Elrevia.Eco.ObjectRepresentation.IObject vObj;
            string vTagName;
            string vRetValue_TaggedValue;
            // A null element or object, or an element that is not an object, yields an empty string.
            if ((Params.Values[0].Element?.AsObject != null) && (Params.Values[0].Element.ContentType == ContentType.Object)) {
                // Only after the check above is the element treated as an IObject.
                vObj = ((Elrevia.Eco.ObjectRepresentation.IObject)(Params.Values[0].Element));
                // The tag name is read only when there is an object to look it up on.
                vTagName = this.Support.GetAsString(Params.Values[1]);
                // The tag is looked up on the object's UmlClass, so the value comes from the
                // class's tagged values and not from the single object's data.
                vRetValue_TaggedValue = ((Elrevia.Eco.ObjectRepresentation.IObjectContainer)(vObj)).UmlClass.TaggedValues.GetItemByTag(vTagName).Value;
            }
            else {
                vRetValue_TaggedValue = "";
            }
            this.Support.MakeNewString(Params.Result, vRetValue_TaggedValue);
        }

        static TaggedValueOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
    
    [Elrevia.Eco.Ocl.Support.EcoOclOperationResourcedHelpAttribute("Elrevia.Eco.Internal.BoldOclConst:OclHelpTimeStampToTime")]
    internal class TimeStampToTimeOperation : Elrevia.Eco.Ocl.Support.OclOperationBase {
        
        protected override void Init() {
            this.InternalInit("timeStampToTime", new Elrevia.Eco.Ocl.Support.IOclType[] {
                        this.Support.IntegerType}, this.Support.DateTimeType);
        }
        
        /// <summary>
        /// Turns an integer version number into a DateTime by passing it to the version service's
        /// TimeForVersion. All of the conversion is done by that service.
        /// </summary>
        public override void Evaluate(Elrevia.Eco.Ocl.Support.IOclOperationParameters Params) {
            DateTime vRetValue_TimeStampToDateTime;
            vRetValue_TimeStampToDateTime = this.Support.VersionService.TimeForVersion(this.Support.GetAsInteger(Params.Values[0]));
            this.Support.MakeNewDateTime(Params.Result, vRetValue_TimeStampToDateTime);
        }

        static TimeStampToTimeOperation() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclSymbolImplementations).TypeHandle);
        }
    }
}
