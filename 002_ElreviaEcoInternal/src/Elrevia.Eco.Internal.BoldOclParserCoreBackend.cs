/*
 * Builds OCL syntax tree nodes out of parser stack elements. Each public Make method takes
 * BoldOclStackElement arguments that carry a lexeme, a node, a name or an ArrayList of elements,
 * and returns a new stack element whose Node, Name, List, Start/Stop or declarator fields hold the
 * result. Literals are converted from the raw lexeme characters. Lists grow through MakeList and
 * PushList and are later copied into TBoldOclNodeList objects by RetrieveNodeList. MakeFeatureCall
 * fills the same fields that MakeOperation reads from its Params argument. Malformed or
 * unsupported input ends in EBoldOCLAbort carrying the source offset, and the type system is
 * consulted only to resolve two-part names as enumeration literals.
 */
using Elrevia.Eco.Internal.Units;
using System.Globalization;

namespace Elrevia.Eco.Internal
{

  /// <summary>
  /// The methods return new stack elements, but several also change their arguments. PushList
  /// mutates the list it is given, MakeLiteralCollection fills the node made by MakeCollectionKind,
  /// and RetrieveNodeList, MakeMember and MakeOperation set List fields of their inputs to null
  /// once the entries have been read.
  /// </summary>
  public class TBoldOclParserCoreBackend : Elrevia.Eco.Ocl.ParserCore.IBoldOclParserCoreBackend
  {
    /// <summary>
    /// Appends the Node of each stack element held in ParseList.List to NodeList, in list order,
    /// and creates NodeList only when the caller passes null. With a null ParseList or a null List,
    /// NodeList is left exactly as passed, which may still be null. Setting ParseList.List to null
    /// at the end detaches the ArrayList from that element, so the same entries are not read a
    /// second time.
    /// </summary>
    private void RetrieveNodeList(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement ParseList, ref TBoldOclNodeList NodeList)
    {
      if ((ParseList != null) && ((ParseList.List) != null))
      {
        System.Collections.ArrayList LList = (System.Collections.ArrayList)ParseList.List;
        if (NodeList == null)
        {
          NodeList = new TBoldOclNodeList();
        }
        {
          int LStop = (LList.Count) - (1);
          int I = 0;
          if (LStop >= I)
          {
            LStop++;
            do
            {
              // Each entry must be a BoldOclStackElement whose Node is a TBoldOclNode or null; any
              // other object makes these casts throw InvalidCastException.
              NodeList.Add((TBoldOclNode)(((Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement)(LList[I])).Node));
              ++I;
            } while (I != LStop);
          }
        }
        ParseList.List = (object)(null);
      }
    }

    /// <summary>
    /// Builds an iterator's loop variable from the Params element: its Offset becomes the binding's
    /// Position and its Name becomes VariableName. A null Params gives a binding whose fields keep
    /// their defaults.
    /// </summary>
    private TBoldOclVariableBinding MakeLoopVar(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Params)
    {
      var Result = new TBoldOclVariableBinding();
      if (Params != null)
      {
        Result.Position = Params.Offset;
        Result.VariableName = Params.Name;
        // MakeDeclarator fills DeclaratorTypeList from VarType.List. Any non-empty type list
        // aborts here, so a loop variable may carry a name but no explicit type; an empty list
        // passes.
        if ((Params.DeclaratorTypeList != null) && (((System.Collections.ArrayList)(Params.DeclaratorTypeList)).Count > 0))
        {
          throw new EBoldOCLAbort(BoldOclError.boeExplicitTypesNotAllowed);
        }
      }
      return Result;
    }

    /// <summary>
    /// Returns Count characters starting at the zero-based Index, clamped to the end of the array,
    /// and an empty string when Chars is null or Index is at or past the end. For a 5-character
    /// array, Index 3 with Count 4 yields the last 2 characters, and Index 5 yields "". In the date
    /// and time parsers a short lexeme therefore gives a short or empty field string rather than an
    /// exception from the String constructor.
    /// </summary>
    private static string CopyChars(char[] Chars, int Index, int Count)
    {
      if ((Chars == null) || (Index >= Chars.Length))
      {
        return "";
      }
      if ((Index + Count) > Chars.Length)
      {
        Count = Chars.Length - Index;
      }
      return new System.String(Chars, Index, Count);
    }

    /// <summary>
    /// After construction this type system is used only by MakeMember, to look up classifiers.
    /// </summary>
    private Elrevia.Eco.UmlRt.IEcoTypeSystem fTypeSystem;

    public TBoldOclParserCoreBackend(Elrevia.Eco.UmlRt.IEcoTypeSystem TypeSystem) : base()
    {
      fTypeSystem = TypeSystem;
    }

    /// <summary>
    /// Starts a list holding one entry, First.Clone(), in a new ArrayList stored as the result's
    /// List. The result's Offset is Offs, not First's offset.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeList(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement First, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      System.Collections.ArrayList ArrayOfValues = default(System.Collections.ArrayList);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      ArrayOfValues = (System.Collections.ArrayList)(new System.Collections.ArrayList());
      ArrayOfValues.Add(First.Clone());
      Result.List = (object)(ArrayOfValues);
      return Result;
    }

    /// <summary>
    /// Reuses List's own ArrayList instead of copying it, so the element passed as List and the
    /// returned element share one ArrayList. Inserting at index 0 puts the new entry in front:
    /// MakeList(c), then PushList(b, ...), then PushList(a, ...) gives the order a, b, c. List must
    /// be non-null and hold an ArrayList in its List field.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement PushList(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement First, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement List, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      System.Collections.ArrayList ArrayOfValues = default(System.Collections.ArrayList);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      ArrayOfValues = (System.Collections.ArrayList)(List.List);
      ArrayOfValues.Insert(0, First.Clone());
      Result.List = (object)(ArrayOfValues);
      return Result;
    }

    /// <summary>
    /// The offset is fixed at 0. RetrieveNodeList accepts this element and adds nothing from it.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeEmptyList()
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(0);
      Result.List = (object)(new System.Collections.ArrayList());
      return Result;
    }

    /// <summary>
    /// Unlike Make2Operation and Make3Operation, the result element takes its Offset from arg1,
    /// while the operation node records Offs as its Position. Args holds only arg1's node, cast to
    /// TBoldOclNode.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Make1Operation(string OpName, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement arg1, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      TBoldOclOperation NewOperation = default(TBoldOclOperation);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(arg1.Offset);
      NewOperation = new TBoldOclOperation();
      NewOperation.Position = Offs;
      NewOperation.Args = new TBoldOclNodeList();
      NewOperation.Args.Add((TBoldOclNode)(arg1.Node));
      NewOperation.OperationName = OpName;
      Result.Node = (object)(NewOperation);
      return Result;
    }

    /// <summary>
    /// Args keeps the operand order, arg1 then arg2. Both the result element and the node use Offs.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Make2Operation(string OpName, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement arg1, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement arg2, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      TBoldOclOperation NewOperation = default(TBoldOclOperation);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      NewOperation = new TBoldOclOperation();
      NewOperation.Position = Offs;
      NewOperation.Args = new TBoldOclNodeList();
      NewOperation.Args.Add((TBoldOclNode)(arg1.Node));
      NewOperation.Args.Add((TBoldOclNode)(arg2.Node));
      NewOperation.OperationName = OpName;
      Result.Node = (object)(NewOperation);
      return Result;
    }

    /// <summary>
    /// Follows the same pattern as Make2Operation with three operands, stored in Args in the order
    /// arg1, arg2, arg3.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Make3Operation(string OpName, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement arg1, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement arg2, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement arg3, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      TBoldOclOperation NewOperation = default(TBoldOclOperation);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      NewOperation = new TBoldOclOperation();
      NewOperation.Position = Offs;
      NewOperation.Args = new TBoldOclNodeList();
      NewOperation.Args.Add((TBoldOclNode)(arg1.Node));
      NewOperation.Args.Add((TBoldOclNode)(arg2.Node));
      NewOperation.Args.Add((TBoldOclNode)(arg3.Node));
      NewOperation.OperationName = OpName;
      Result.Node = (object)(NewOperation);
      return Result;
    }

    /// <summary>
    /// OpName is not passed on: the node is always named "unary-" and has arg1 as its single
    /// argument. The result is identical to Make1Operation("unary-", arg1, Offs), including the
    /// result offset taken from arg1.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeUnaryMinus(string OpName, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement arg1, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      Result = ((TBoldOclParserCoreBackend)(this)).Make1Operation("unary-", arg1, Offs);
      return Result;
    }

    /// <summary>
    /// Sets only the node's kind. Its elements or range are filled in later by
    /// MakeLiteralCollection, which takes this same node from the element's Node. Set maps to
    /// OclSet, Bag maps to OclBag, and every other CollectionKind value falls through to
    /// OclSequence.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeCollectionKind(Elrevia.Eco.Ocl.ParserCore.CollectionKind Kind, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      TBoldOClCollectionLiteral NewCollection = default(TBoldOClCollectionLiteral);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      NewCollection = new TBoldOClCollectionLiteral();
      NewCollection.Position = Offs;
      if (Kind == Elrevia.Eco.Ocl.ParserCore.CollectionKind.Set)
      {
        NewCollection.CollectionKind = TBOCollectionKind.OclSet;
      }
      else
      {
        if (Kind == Elrevia.Eco.Ocl.ParserCore.CollectionKind.Bag)
        {
          NewCollection.CollectionKind = TBOCollectionKind.OclBag;
        }
        else
        {
          NewCollection.CollectionKind = TBOCollectionKind.OclSequence;
        }
      }
      Result.Node = (object)(NewCollection);
      return Result;
    }

    /// <summary>
    /// Always aborts with boeTimeExpressionsUnImpl and the offset; no element is ever returned.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeTimeExpression(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Kind, int Offs)
    {
      throw new EBoldOCLAbort(BoldOclError.boeTimeExpressionsUnImpl, new object[] { Offs }, default(EBoldOCLError.ErrorFlags));
    }

    /// <summary>
    /// Copies the lexeme's characters into a new string that becomes the result's Name. The cast to
    /// SSYaccStackElement is needed to reach lexeme(), so the argument must be one.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeName(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Name, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      Result.Name = new System.String(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Name)).lexeme().lexeme());
      return Result;
    }

    /// <summary>
    /// Either argument may be null. Without VarName the Name stays unset; without VarType no type
    /// list is attached and SimpleTypeSpecifierIsEnum keeps its default. The type list is taken by
    /// reference from VarType.List, not copied.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeDeclarator(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement VarName, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement VarType, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      if (VarName != null)
      {
        Result.Name = new System.String(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(VarName)).lexeme().lexeme());
      }
      if (VarType != null)
      {
        Result.DeclaratorTypeList = VarType.List;
        Result.SimpleTypeSpecifierIsEnum = VarType.SimpleTypeSpecifierIsEnum;
      }
      return Result;
    }

    /// <summary>
    /// Stores only the two nodes. MakeLiteralCollection treats a non-null Start as the sign of a
    /// range rather than an element list.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeRange(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Start, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Stop, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      Result.Start = Start.Node;
      Result.Stop = Stop.Node;
      return Result;
    }

    /// <summary>
    /// CollectionType must be an element produced by MakeCollectionKind; its node is reused and its
    /// Position is overwritten with Offs. A non-null ExprListOrRange.Start selects the range form,
    /// filling RangeStart and RangeStop. Otherwise the nodes in ExprListOrRange.List are copied
    /// into a fresh Elements list, and that List is left null afterwards.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeLiteralCollection(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement CollectionType, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement ExprListOrRange, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      TBoldOClCollectionLiteral NewCollection = default(TBoldOClCollectionLiteral);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      NewCollection = (TBoldOClCollectionLiteral)(CollectionType.Node);
      NewCollection.Position = Offs;
      if ((ExprListOrRange.Start) != null)
      {
        NewCollection.IsRange = true;
        NewCollection.RangeStart = (TBoldOclNode)(ExprListOrRange.Start);
        NewCollection.RangeStop = (TBoldOclNode)(ExprListOrRange.Stop);
      }
      else
      {
        NewCollection.IsRange = false;
        NewCollection.Elements = new TBoldOclNodeList();
        ((TBoldOclParserCoreBackend)(this)).RetrieveNodeList(ExprListOrRange, ref NewCollection.Elements);
      }
      Result.Node = (object)(NewCollection);
      return Result;
    }

    /// <summary>
    /// Always aborts with boeUserSpecifiedEnumsUnImpl and the offset.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeSimpleEnumType(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Enumeration, int Offs)
    {
      throw new EBoldOCLAbort(BoldOclError.boeUserSpecifiedEnumsUnImpl, new object[] { Offs }, default(EBoldOCLError.ErrorFlags));
    }

    /// <summary>
    /// Accepts a path of exactly one segment; an empty path, or one with two or more segments,
    /// aborts with boePackageSpecUnImpl. The same ArrayList is passed on as the result's List with
    /// SimpleTypeSpecifierIsEnum cleared, so MakeDeclarator copies a non-enum type from it.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeSimplePath(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Path, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      System.Collections.ArrayList PathList = default(System.Collections.ArrayList);
      PathList = (System.Collections.ArrayList)(Path.List);
      if ((PathList.Count) != (1))
      {
        throw new EBoldOCLAbort(BoldOclError.boePackageSpecUnImpl, new object[] { Offs }, default(EBoldOCLError.ErrorFlags));
      }
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      Result.SimpleTypeSpecifierIsEnum = false;
      Result.List = (object)(PathList);
      return Result;
    }

    /// <summary>
    /// Strips one leading '#': "#red" becomes "red", "red" is unchanged, and "##red" becomes
    /// "#red". The resulting literal keeps only the name and carries no enumeration type.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeLiteralName(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Name, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      TBoldOclNamedEnumLiteral NewNamedEnum = default(TBoldOclNamedEnumLiteral);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      NewNamedEnum = new TBoldOclNamedEnumLiteral();
      NewNamedEnum.Position = Offs;
      var NameWithoutHash = new System.String(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Name)).lexeme().lexeme());
      if (NameWithoutHash.StartsWith("#"))
        NameWithoutHash = NameWithoutHash.Remove(0, 1);
      NewNamedEnum.Name = NameWithoutHash;
      Result.Node = (object)(NewNamedEnum);
      return Result;
    }

    /// <summary>
    /// Turns the lexeme into the string value in one left-to-right pass that resolves backslash
    /// escapes. A null Str gives an empty string.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeLiteralString(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Str, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      TBoldOclStrLiteral NewStr = default(TBoldOclStrLiteral);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      NewStr = new TBoldOclStrLiteral();
      if ((Str) != null)
      {
        string SourceString = new System.String(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Str)).lexeme().lexeme());
        int I = 1;
        var builder = new System.Text.StringBuilder();
        while (I <= (SourceString?.Length ?? 0))
        {
          if (SourceString[I - 1] == '\\')
          {
            // A backslash as the last character has nothing to escape and is copied literally.
            if ((I + 1) <= (SourceString?.Length ?? 0))
            {
              // SourceString[I + 1 - 1] is the character after the backslash. Recognized letters
              // become control characters, and a backslash or single quote maps to itself.
              switch (SourceString[I + 1 - 1])
              {
                case '0':
                  builder.Append('\u0000');
                  break;
                case 'a':
                  builder.Append('\u0007');
                  break;
                //convert to bell character
                case 'b':
                  builder.Append('\u0008');
                  break;
                //convert to back space char
                case 't':
                  builder.Append('\u0009');
                  break;
                //convert to tab
                case 'n':
                  builder.Append('\u000A');
                  break;
                case 'v':
                  builder.Append('\u000B');
                  break;
                //convert to vertical tab
                case 'f':
                  builder.Append('\u000C');
                  break;
                //convert to formfeed
                case 'r':
                  builder.Append('\u000D');
                  break;
                case '\'':
                  builder.Append('\'');
                  break;
                case '\\':
                  builder.Append('\\');
                  break;
                // Any other escaped character is kept without its backslash, so backslash q gives
                // q, and a backslash before a double quote gives the double quote.
                default:
                  builder.Append(SourceString[I + 1 - 1]);
                  break;
              }
              I = I + 1;
            }
            else
            {
              builder.Append(SourceString[I - 1]);
            }
          }
          else
          {
            builder.Append(SourceString[I - 1]);
          }
          ++I;
        }
        NewStr.StrValue = builder.ToString();
      }
      else
      {
        NewStr.StrValue = "";
      }
      NewStr.Position = Offs;
      Result.Node = (object)(NewStr);
      return Result;
    }

    /// <summary>
    /// Parses the lexeme as a 32-bit int using invariant number formatting, so a value above
    /// 2147483647 raises OverflowException. Each of the three caught failures is rethrown as
    /// boeConversionError with the offset, the raw lexeme characters and the type word "integer".
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeLiteralInt(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Int, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      TBoldOclIntLiteral NewInt = default(TBoldOclIntLiteral);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      NewInt = new TBoldOclIntLiteral();
      try
      {
        NewInt.IntValue = int.Parse(new System.String(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Int)).lexeme().lexeme()), NumberFormatInfo.InvariantInfo);
      }
      catch (System.FormatException)
      {
        throw new EBoldOCLAbort(BoldOclError.boeConversionError, new object[] { Offs, ((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Int)).lexeme().lexeme(), "integer" }, default(EBoldOCLError.ErrorFlags));
      }
      catch (System.ArgumentNullException)
      {
        throw new EBoldOCLAbort(BoldOclError.boeConversionError, new object[] { Offs, ((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Int)).lexeme().lexeme(), "integer" }, default(EBoldOCLError.ErrorFlags));
      }
      catch (System.OverflowException)
      {
        throw new EBoldOCLAbort(BoldOclError.boeConversionError, new object[] { Offs, ((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Int)).lexeme().lexeme(), "integer" }, default(EBoldOCLError.ErrorFlags));
      }
      NewInt.Position = Offs;
      Result.Node = (object)(NewInt);
      return Result;
    }

    /// <summary>
    /// Reads fixed character positions through CopyChars: the year at indexes 1 to 4, the month at
    /// 6 and 7, and the day at 9 and 10. For a lexeme laid out as xYYYY-MM-DD, index 0 holds x, and
    /// the separators at indexes 5 and 8 are skipped.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeLiteralDate(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Date, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      TBoldOclDateLiteral NewDate = default(TBoldOclDateLiteral);
      int Year = default(int);
      int Month = default(int);
      int Day = default(int);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      NewDate = new TBoldOclDateLiteral();
      Year = int.Parse(CopyChars(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Date)).lexeme().lexeme(), 1, 4), NumberFormatInfo.InvariantInfo);
      Month = int.Parse(CopyChars(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Date)).lexeme().lexeme(), 6, 2), NumberFormatInfo.InvariantInfo);
      Day = int.Parse(CopyChars(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Date)).lexeme().lexeme(), 9, 2), NumberFormatInfo.InvariantInfo);
      // The DateTime constructor rejects impossible values with ArgumentOutOfRangeException, which
      // derives from ArgumentException. A month of 13, or day 30 with month 02, therefore ends as
      // boeConversionError labelled "Date".
      try
      {
        NewDate.DateValue = new System.DateTime(Year, Month, Day);
      }
      catch (System.ArgumentException)
      {
        throw new EBoldOCLAbort(BoldOclError.boeConversionError, new object[] { Offs, ((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Date)).lexeme().lexeme(), "Date" }, default(EBoldOCLError.ErrorFlags));
      }
      NewDate.Position = Offs;
      Result.Node = (object)(NewDate);
      return Result;
    }

    /// <summary>
    /// Uses the same layout as MakeLiteralDate, extended with time fields: the hour at indexes 12
    /// and 13, minutes at 15 and 16, and seconds at 18 and 19, each after a single separator. The
    /// result is a TBoldOclDateLiteral with the time of day included in DateValue.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeLiteralDateTime(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement DateTime, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      TBoldOclDateLiteral NewDate = default(TBoldOclDateLiteral);
      int Year = default(int);
      int Month = default(int);
      int Day = default(int);
      int Hour = default(int);
      int Min = default(int);
      int Sec = default(int);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      NewDate = new TBoldOclDateLiteral();
      Year = int.Parse(CopyChars(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(DateTime)).lexeme().lexeme(), 1, 4), NumberFormatInfo.InvariantInfo);
      Month = int.Parse(CopyChars(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(DateTime)).lexeme().lexeme(), 6, 2), NumberFormatInfo.InvariantInfo);
      Day = int.Parse(CopyChars(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(DateTime)).lexeme().lexeme(), 9, 2), NumberFormatInfo.InvariantInfo);
      Hour = int.Parse(CopyChars(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(DateTime)).lexeme().lexeme(), 12, 2), NumberFormatInfo.InvariantInfo);
      Min = int.Parse(CopyChars(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(DateTime)).lexeme().lexeme(), 15, 2), NumberFormatInfo.InvariantInfo);
      // Only the seconds go through BoldUtils.StrToIntDef, with 0 as the default argument. When
      // the lexeme ends before index 18, CopyChars hands it an empty string.
      Sec = BoldUtils.StrToIntDef(CopyChars(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(DateTime)).lexeme().lexeme(), 18, 2), 0);
      // An hour of 24 or a minute of 60 makes the DateTime constructor throw, which is reported as
      // boeConversionError labelled "DateTime".
      try
      {
        NewDate.DateValue = new System.DateTime(Year, Month, Day, Hour, Min, Sec);
      }
      catch (System.ArgumentException)
      {
        throw new EBoldOCLAbort(BoldOclError.boeConversionError, new object[] { Offs, ((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(DateTime)).lexeme().lexeme(), "DateTime" }, default(EBoldOCLError.ErrorFlags));
      }
      NewDate.Position = Offs;
      Result.Node = (object)(NewDate);
      return Result;
    }

    /// <summary>
    /// Uses the same one-leading-character scheme: the hour at indexes 1 and 2, minutes at 4 and 5,
    /// and seconds at 7 and 8. x12:34:56 gives 12, 34 and 56, where x may be any character. Seconds
    /// again use StrToIntDef with a default of 0.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeLiteralTime(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Time, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      TBoldOclTimeLiteral NewTime = default(TBoldOclTimeLiteral);
      int Hour = default(int);
      int Min = default(int);
      int Sec = default(int);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      NewTime = new TBoldOclTimeLiteral();
      Hour = int.Parse(CopyChars(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Time)).lexeme().lexeme(), 1, 2), NumberFormatInfo.InvariantInfo);
      Min = int.Parse(CopyChars(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Time)).lexeme().lexeme(), 4, 2), NumberFormatInfo.InvariantInfo);
      Sec = BoldUtils.StrToIntDef(CopyChars(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Time)).lexeme().lexeme(), 7, 2), 0);
      try
      {
        // The value is a TimeSpan built from hours, minutes and seconds. Only
        // ArgumentOutOfRangeException is mapped, to boeConversionError labelled "Time".
        NewTime.TimeValue = new System.TimeSpan(Hour, Min, Sec);
      }
      catch (System.ArgumentOutOfRangeException)
      {
        throw new EBoldOCLAbort(BoldOclError.boeConversionError, new object[] { Offs, ((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Time)).lexeme().lexeme(), "Time" }, default(EBoldOCLError.ErrorFlags));
      }
      NewTime.Position = Offs;
      Result.Node = (object)(NewTime);
      return Result;
    }

    /// <summary>
    /// A '.' in the lexeme is rewritten to the current culture's CurrencyDecimalSeparator, and the
    /// text is then parsed with that culture's NumberFormat. With a separator of ",", "1.5" becomes
    /// "1,5" and parses as 1.5; with ".", the text is parsed unchanged. NumberStyles.Any also
    /// admits signs, exponents, thousands separators and currency symbols.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeLiteralFloat(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Float, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      TBoldOclNumericLiteral NewNum = default(TBoldOclNumericLiteral);
      string S = default(string);
      // BoldUtils.CurrentCultureInfo is called again for the parse, and both calls must yield the
      // same culture for the separator swap to match the parse format.
      System.Globalization.CultureInfo CurrentCultureInfo = BoldUtils.CurrentCultureInfo();
      S = CurrentCultureInfo.NumberFormat.CurrencyDecimalSeparator;
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      NewNum = new TBoldOclNumericLiteral();
      try
      {
        string LexValue = new System.String(((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Float)).lexeme().lexeme());
        if (!(S.Equals(".")))
        {
          LexValue = LexValue.Replace(".", S);
        }
        NewNum.FloatValue = double.Parse(LexValue, System.Globalization.NumberStyles.Any, BoldUtils.CurrentCultureInfo().NumberFormat);
      }
      catch (System.FormatException)
      {
        // Every caught parse failure is reported as boeConversionError labelled "real", with the
        // offset and the raw lexeme.
        throw new EBoldOCLAbort(BoldOclError.boeConversionError, new object[] { Offs, ((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Float)).lexeme().lexeme(), "real" }, default(EBoldOCLError.ErrorFlags));
      }
      catch (System.ArgumentNullException)
      {
        throw new EBoldOCLAbort(BoldOclError.boeConversionError, new object[] { Offs, ((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Float)).lexeme().lexeme(), "real" }, default(EBoldOCLError.ErrorFlags));
      }
      catch (System.OverflowException)
      {
        throw new EBoldOCLAbort(BoldOclError.boeConversionError, new object[] { Offs, ((Elrevia.Eco.Ocl.ParserCore.SSYaccStackElement)(Float)).lexeme().lexeme(), "real" }, default(EBoldOCLError.ErrorFlags));
      }
      NewNum.Position = Offs;
      Result.Node = (object)(NewNum);
      return Result;
    }

    /// <summary>
    /// Packs an optional declarator and a parameter list into one element. Name, DeclaratorTypeList
    /// and SimpleTypeSpecifierIsEnum come from MakeDeclarator when DeclaratorName is given, and
    /// List is ParamList's own ArrayList, not a copy. These are the fields MakeOperation reads from
    /// Params: Name as the loop variable, DeclaratorTypeList as checked by MakeLoopVar, and List as
    /// the arguments.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeFeatureCall(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement DeclaratorName, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement DeclaratorType, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement ParamList, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Decl = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      Decl = null;
      if ((DeclaratorName) != null)
      {
        Decl = ((TBoldOclParserCoreBackend)(this)).MakeDeclarator(DeclaratorName, DeclaratorType, DeclaratorName.Offset);
      }
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      if ((Decl) != null)
      {
        Result.Name = Decl.Name;
        Result.DeclaratorTypeList = Decl.DeclaratorTypeList;
        Result.SimpleTypeSpecifierIsEnum = Decl.SimpleTypeSpecifierIsEnum;
        // The temporary declarator is released only after its fields have been copied; its
        // DeclaratorTypeList object is still referenced by the result.
        Elrevia.Delphi.TObjectHelper.Free(Decl);
      }
      if ((ParamList) != null)
      {
        Result.List = ParamList.List;
      }
      return Result;
    }

    /// <summary>
    /// Resolves a name into one of three nodes. A two-part name whose first part names an
    /// enumeration becomes a typed enum literal. With no Context and a first name other than
    /// "self", the name becomes a type node. Every other case becomes a member access on Context.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeMember(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Context, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Name, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Time, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Qual, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      System.Collections.ArrayList NameList = default(System.Collections.ArrayList);
      TBoldOclTypedEnumLiteral EnumVal = default(TBoldOclTypedEnumLiteral);
      int I = default(int);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      NameList = (System.Collections.ArrayList)(Name.List);
      // Only a name list of exactly two entries is tried as an enumeration literal: a class name
      // followed by a literal name.
      if ((NameList.Count) == (2))
      {
        Elrevia.Eco.UmlRt.IEnumerationType etn = default(Elrevia.Eco.UmlRt.IEnumerationType);
        Elrevia.Eco.UmlRt.IClassifier cls = default(Elrevia.Eco.UmlRt.IClassifier);
        string Classname = default(string);
        string EnumValName = default(string);
        // Each ".." in the class part becomes ".", so "A..B" is looked up as "A.B".
        Classname = ((Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement)(NameList[0])).Name.Replace("..", ".");
        EnumValName = ((Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement)(NameList[1])).Name;
        cls = fTypeSystem.GetClassifierByName(Classname);
        // A classifier that is not an enumeration, or a null lookup result (since "is" is false
        // for null), falls through to the type and member cases below with NameList still holding
        // two entries.
        if (cls is Elrevia.Eco.UmlRt.IEnumerationType)
        {
          etn = (Elrevia.Eco.UmlRt.IEnumerationType)(cls);
          // The search is linear and uses string.Equals, an ordinal case-sensitive comparison,
          // returning on the first matching literal. A known enumeration without that literal
          // aborts with boeInvalidEnumName.
          for (I = 0; I < etn.Literals.Count; ++I)
          {
            if (etn.Literals[I].Name.Equals(EnumValName))
            {
              EnumVal = new TBoldOclTypedEnumLiteral();
              EnumVal.EnumType = etn;
              EnumVal.EnumValue = etn.Literals[I];
              EnumVal.Position = Offs;
              Result.Node = (object)(EnumVal);
              return Result;
            }
          }
          throw new EBoldOCLAbort(BoldOclError.boeInvalidEnumName, new object[] { Offs, Classname, EnumValName }, default(EBoldOCLError.ErrorFlags));
        }
      }  //Not an enum
      // A two-part name that was not an enumeration literal aborts further down. With no Context
      // and a first part other than "self", it aborts with boeInvalidTypeNameName; otherwise it
      // aborts in the member branch with boeInvalidMemberName. "self" without a Context is never a
      // type name and becomes a member named "self".
      if ((Context == null) && ((((Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement)(NameList[0])).Name) != ("self")))
      {
        if ((NameList.Count) != (1))
        {
          throw new EBoldOCLAbort(BoldOclError.boeInvalidTypeNameName, new object[] { Offs }, default(EBoldOCLError.ErrorFlags));
        }
        var TypeExp = new TBoldOclTypeNode();
        TypeExp.Position = Offs;
        TypeExp.typeName = ((Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement)(NameList[0])).Name.Replace("..", ".");
        // Setting Name.List to null, here and in the member branch, detaches the name list from
        // the incoming element once its single name has been read.
        Name.List = (object)(null);
        Result.Node = (object)(TypeExp);
      }
      else
      {
        var Member = new TBoldOclMember();
        Member.Position = Offs;
        ((TBoldOclParserCoreBackend)(this)).RetrieveNodeList(Qual, ref Member.Qualifier);
        NameList = (System.Collections.ArrayList)(Name.List);
        if ((NameList.Count) != (1))
        {
          Name.List = (object)(null);
          throw new EBoldOCLAbort(BoldOclError.boeInvalidMemberName, new object[] { Offs }, default(EBoldOCLError.ErrorFlags));
        }
        Member.MemberName = ((Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement)(NameList[0])).Name;
        Name.List = (object)(null);
        if ((Context) != null)
        {
          // Without a Context, as for "self", MemberOf is not assigned.
          Member.MemberOf = (TBoldOclNode)(Context.Node);
        }
        Result.Node = (object)(Member);
      }
      return Result;
    }

    /// <summary>
    /// Builds either an iterator node or a plain operation call. The first name is upper-cased with
    /// the invariant culture and compared with ten iterator names, so "select", "Select" and
    /// "SELECT" all give OclSelect. Any other name keeps OclNoIterator and yields a
    /// TBoldOclOperation.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeOperation(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Context, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Name, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Time, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Qual, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Params, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      TBoldOCLIteratorSpecifier IterSpec = default(TBoldOCLIteratorSpecifier);
      System.Collections.ArrayList NameList = default(System.Collections.ArrayList);
      string IterName = default(string);
      TBoldOclIteration IterExp = default(TBoldOclIteration);
      TBoldOclOperation OperationClass = default(TBoldOclOperation);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      IterSpec = TBoldOCLIteratorSpecifier.OclNoIterator;
      NameList = (System.Collections.ArrayList)(Name.List);
      // NameList[0] is read before the length check further down, so the name list must hold at
      // least one entry.
      IterName = ((Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement)(NameList[0])).Name.ToUpper(CultureInfo.InvariantCulture);
      if ((IterName) == ("SELECT"))
      {
        IterSpec = TBoldOCLIteratorSpecifier.OclSelect;
      }
      else
      {
        if ((IterName) == ("REJECT"))
        {
          IterSpec = TBoldOCLIteratorSpecifier.OclReject;
        }
        else
        {
          if ((IterName) == ("COLLECT"))
          {
            IterSpec = TBoldOCLIteratorSpecifier.OclCollect;
          }
          else
          {
            if ((IterName) == ("FORALL"))
            {
              IterSpec = TBoldOCLIteratorSpecifier.OclForAll;
            }
            else
            {
              if ((IterName) == ("EXISTS"))
              {
                IterSpec = TBoldOCLIteratorSpecifier.OclExists;
              }
              else
              {
                if ((IterName) == ("ITERATE"))
                {
                  IterSpec = TBoldOCLIteratorSpecifier.OclIterate;
                }
                else
                {
                  if ((IterName) == ("ORDERBY"))
                  {
                    IterSpec = TBoldOCLIteratorSpecifier.OclOrderBy;
                  }
                  else
                  {
                    if ((IterName) == ("ORDERGENERIC"))
                    {
                      IterSpec = TBoldOCLIteratorSpecifier.OclOrderGeneric;
                    }
                    else
                    {
                      if ((IterName) == ("ORDERDESCENDING"))
                      {
                        IterSpec = TBoldOCLIteratorSpecifier.OclOrderDescending;
                      }
                      else
                      {
                        if ((IterName) == ("UNIQUE"))
                        {
                          IterSpec = TBoldOCLIteratorSpecifier.OclUnique;
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
      // The iteration node is also stored in OperationClass, so the name and Args assigned later
      // land on the node already placed in Result.Node.
      if ((IterSpec) != (TBoldOCLIteratorSpecifier.OclNoIterator))
      {
        IterExp = new TBoldOclIteration();
        IterExp.LoopVar = MakeLoopVar(Params);
        IterExp.IteratorSpecifier = IterSpec;
        IterExp.Position = Offs;
        Result.Node = (object)(IterExp);
        OperationClass = IterExp;
      }
      else
      {
        OperationClass = new TBoldOclOperation();
        OperationClass.IteratorSpecifier = IterSpec;
        // A plain operation may not carry a loop variable: a non-empty Params.Name aborts with
        // boeInvalidLoopVariable, naming the operation.
        if (((Params) != null) && !string.IsNullOrEmpty(Params.Name))
        {
          throw new EBoldOCLAbort(BoldOclError.boeInvalidLoopVariable, new object[] { Offs, ((Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement)(NameList[0])).Name }, default(EBoldOCLError.ErrorFlags));
        }
        OperationClass.Position = Offs;
        Result.Node = (object)(OperationClass);
      }
      // Qual and Time must both be non-null elements. An operation call accepts neither a
      // qualifier list nor a time name, and a name with more than one part aborts with
      // boeInvalidMemberName after its list is cleared.
      if ((Qual.List) != null)
      {
        throw new EBoldOCLAbort(BoldOclError.boeInvalidQualifier, new object[] { Offs }, default(EBoldOCLError.ErrorFlags));
      }
      if (!string.IsNullOrEmpty(Time.Name))
      {
        throw new EBoldOCLAbort(BoldOclError.boeInvalidTimeSpecifier, new object[] { Offs }, default(EBoldOCLError.ErrorFlags));
      }
      if ((NameList.Count) != (1))
      {
        Name.List = (object)(null);
        throw new EBoldOCLAbort(BoldOclError.boeInvalidMemberName, new object[] { Offs }, default(EBoldOCLError.ErrorFlags));
      }
      OperationClass.OperationName = ((Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement)(NameList[0])).Name;
      Name.List = (object)(null);
      OperationClass.Args = new TBoldOclNodeList();
      // Args[0] is always the receiver slot, holding the Context node or null. RetrieveNodeList
      // then appends the parameter nodes from Params.List and clears that list. A receiver R with
      // parameters P1 and P2 gives [R, P1, P2]; no receiver gives [null, P1, P2].
      if ((Context) != null)
      {
        OperationClass.Args.Add((TBoldOclNode)(Context.Node));
      }
      else
      {
        OperationClass.Args.Add((TBoldOclNode)null);
      }
      ((TBoldOclParserCoreBackend)(this)).RetrieveNodeList(Params, ref OperationClass.Args);
      return Result;
    }

    /// <summary>
    /// Unlike the other operations, Args holds only the body expression. The bound name goes from
    /// variable.Name into a fresh variable binding whose Position is not assigned here, and the
    /// bound value is kept separately in variableValue.
    /// </summary>
    public Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement MakeLet(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement variable, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement value, Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement expr, int Offs)
    {
      Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement Result = default(Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement);
      TBoldOclLetOperation Operation = default(TBoldOclLetOperation);
      Result = new Elrevia.Eco.Ocl.ParserCore.BoldOclStackElement(Offs);
      Operation = new TBoldOclLetOperation();
      Operation.Position = Offs;
      Operation.Args = new TBoldOclNodeList();
      Operation.variableBinding = new TBoldOclVariableBinding();
      Operation.variableBinding.VariableName = variable.Name;
      Operation.variableValue = (TBoldOclNode)(value.Node);
      Operation.Args.Add((TBoldOclNode)(expr.Node));
      Operation.OperationName = "let";
      Result.Node = (object)(Operation);
      return Result;
    }
  }

}
