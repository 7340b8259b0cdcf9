// The OCL parser front end: the scanner (SSLex over an SSLexTable), the parser (SSYacc over an
// SSYaccTable) and the stack elements they hand to the backend (IBoldOclParserCoreBackend), which
// builds the syntax tree. The tables are the project's own: BoldOclLexTable and BoldOclYaccTable.
namespace Elrevia.Eco.Ocl.ParserCore
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Text.RegularExpressions;

  /// <summary>
  /// The kind of a collection literal, chosen by the name before "{" through
  /// SSYaccTable.CollectionKinds.
  /// </summary>
  public enum CollectionKind { Set, Bag, Sequence, Collection }

  /// <summary>The kinds of token the scanner gives.</summary>
  public enum SSLexTokenKind { Name, Int, Float, String, Date, DateTime, Time, EnumLiteral, Symbol, End }

  /// <summary>One token: its kind, its text (a string literal without its quotes) and its offset.</summary>
  public class SSLexLexeme
  {
    /// <summary>
    /// The token text; for a string it is the text between the quotes, with any backslash escapes
    /// kept as written.
    /// </summary>
    private readonly char[] fLexeme;
    public readonly SSLexTokenKind Token;
    public readonly int Offset;

    public SSLexLexeme(SSLexTokenKind token, string text, int offset)
    {
      Token = token;
      fLexeme = text.ToCharArray();
      Offset = offset;
    }

    /// <summary>
    /// Returns the stored array itself, so writing to it also changes what Text gives.
    /// </summary>
    public char[] lexeme() { return fLexeme; }

    /// <summary>
    /// Builds a new string on every read.
    /// </summary>
    public string Text { get { return new string(fLexeme); } }
  }

  /// <summary>What the scanner or parser reports on a malformed expression.</summary>
  public enum SSErrorKind { InvalidCharacter, UnterminatedQuote, UnmatchedParenthesis, Syntax, Incomplete }

  /// <summary>
  /// Raised by SSLex and SSYacc; the message is the offset, the kind and the lexeme, so a stray
  /// "then" at offset 7 reads "7: Syntax then".
  /// </summary>
  public class SSException : Exception
  {
    public readonly SSErrorKind Kind;
    public readonly int Offset;
    public readonly string Lexeme;

    public SSException(SSErrorKind kind, int offset, string lexeme) : base(offset + ": " + kind + " " + lexeme)
    {
      Kind = kind;
      Offset = offset;
      Lexeme = lexeme;
    }
  }

  public class SSYaccStackElement
  {
    /// <summary>
    /// Set by SSYacc only for elements that wrap a token, such as literals, names and a loop
    /// variable's name.
    /// </summary>
    private SSLexLexeme fLexeme;

    public SSLexLexeme lexeme() { return fLexeme; }

    public void setLexeme(SSLexLexeme lexeme) { fLexeme = lexeme; }
  }

  /// <summary>The value of one grammar symbol as the backend reads and builds it.</summary>
  public class BoldOclStackElement : SSYaccStackElement
  {
    /// <summary>
    /// The character offset in the expression that the element came from, used for error reporting
    /// by the backend.
    /// </summary>
    public int Offset;
    public string Name;
    /// <summary>
    /// Node and the fields below are filled by the backend; the parser only passes elements between
    /// backend calls and returns the final one from Parse.
    /// </summary>
    public object Node;
    public object List;
    public object DeclaratorTypeList;
    public bool SimpleTypeSpecifierIsEnum;
    public object Start;
    public object Stop;

    public BoldOclStackElement(int offs) { Offset = offs; }

    /// <summary>
    /// A shallow copy: Node, List and the other object fields still point at the same objects as
    /// the original.
    /// </summary>
    public BoldOclStackElement Clone() { return (BoldOclStackElement)MemberwiseClone(); }
  }

  /// <summary>
  /// The parser builds nothing itself; each grammar rule it recognizes is one call here, and the
  /// element returned is passed on as an argument to later calls.
  /// </summary>
  public interface IBoldOclParserCoreBackend
  {
    /// <summary>
    /// Lists are built from the end: MakeList receives the last item, then PushList puts each
    /// earlier item in front of the list.
    /// </summary>
    BoldOclStackElement MakeList(BoldOclStackElement First, int Offs);
    BoldOclStackElement PushList(BoldOclStackElement First, BoldOclStackElement List, int Offs);
    /// <summary>
    /// Used for "()", "[]" and an empty collection literal.
    /// </summary>
    BoldOclStackElement MakeEmptyList();
    BoldOclStackElement Make1Operation(string OpName, BoldOclStackElement arg1, int Offs);
    BoldOclStackElement Make2Operation(string OpName, BoldOclStackElement arg1, BoldOclStackElement arg2, int Offs);
    BoldOclStackElement Make3Operation(string OpName, BoldOclStackElement arg1, BoldOclStackElement arg2, BoldOclStackElement arg3, int Offs);
    BoldOclStackElement MakeUnaryMinus(string OpName, BoldOclStackElement arg1, int Offs);
    BoldOclStackElement MakeCollectionKind(CollectionKind Kind, int Offs);
    BoldOclStackElement MakeTimeExpression(BoldOclStackElement Kind, int Offs);
    BoldOclStackElement MakeName(BoldOclStackElement Name, int Offs);
    BoldOclStackElement MakeDeclarator(BoldOclStackElement VarName, BoldOclStackElement VarType, int Offs);
    BoldOclStackElement MakeRange(BoldOclStackElement Start, BoldOclStackElement Stop, int Offs);
    BoldOclStackElement MakeLiteralCollection(BoldOclStackElement CollectionType, BoldOclStackElement ExprListOrRange, int Offs);
    BoldOclStackElement MakeSimpleEnumType(BoldOclStackElement Enumeration, int Offs);
    BoldOclStackElement MakeSimplePath(BoldOclStackElement Path, int Offs);
    BoldOclStackElement MakeLiteralName(BoldOclStackElement Name, int Offs);
    BoldOclStackElement MakeLiteralString(BoldOclStackElement Str, int Offs);
    BoldOclStackElement MakeLiteralInt(BoldOclStackElement Int, int Offs);
    BoldOclStackElement MakeLiteralDate(BoldOclStackElement Date, int Offs);
    BoldOclStackElement MakeLiteralDateTime(BoldOclStackElement DateTime, int Offs);
    BoldOclStackElement MakeLiteralTime(BoldOclStackElement Time, int Offs);
    BoldOclStackElement MakeLiteralFloat(BoldOclStackElement Float, int Offs);
    BoldOclStackElement MakeFeatureCall(BoldOclStackElement DeclaratorName, BoldOclStackElement DeclaratorType, BoldOclStackElement ParamList, int Offs);
    /// <summary>
    /// Context is null for a name that starts an expression, such as "self" or a bare attribute
    /// name.
    /// </summary>
    BoldOclStackElement MakeMember(BoldOclStackElement Context, BoldOclStackElement Name, BoldOclStackElement Time, BoldOclStackElement Qual, int Offs);
    BoldOclStackElement MakeOperation(BoldOclStackElement Context, BoldOclStackElement Name, BoldOclStackElement Time, BoldOclStackElement Qual, BoldOclStackElement Params, int Offs);
    BoldOclStackElement MakeLet(BoldOclStackElement variable, BoldOclStackElement value, BoldOclStackElement expr, int Offs);
  }

  /// <summary>
  /// The scanner's rules, tried in order at each position; the first that matches gives the
  /// token. A match of the skip kind (null) is white space or a comment.
  /// </summary>
  public class SSLexTable
  {
    /// <summary>
    /// Each rule is matched only at the current position; a null kind means the text is skipped.
    /// </summary>
    internal readonly List<KeyValuePair<Regex, SSLexTokenKind?>> Rules = new List<KeyValuePair<Regex, SSLexTokenKind?>>();

    protected void AddRule(string pattern, SSLexTokenKind? kind)
    {
      // \G anchors the match at the start position given to Match, and the group keeps that anchor
      // on every alternative: without it, "\s+|--[^\n]*" would anchor only the white space and
      // could find a comment further along.
      Rules.Add(new KeyValuePair<Regex, SSLexTokenKind?>(new Regex(@"\G(?:" + pattern + ")", RegexOptions.Compiled), kind));
    }
  }

  /// <summary>The parser's table: the binary operators with their binding strength, and the keywords.</summary>
  public class SSYaccTable
  {
    /// <summary>
    /// A higher number binds tighter; the parser reads the number as the strength of each binary
    /// operator.
    /// </summary>
    internal readonly Dictionary<string, int> BinaryOperators = new Dictionary<string, int>();
    /// <summary>
    /// Names in this list are not accepted as identifiers by IsName, so "if" or "and" cannot name a
    /// member.
    /// </summary>
    internal readonly List<string> Keywords = new List<string>();
    internal readonly Dictionary<string, CollectionKind> CollectionKinds = new Dictionary<string, CollectionKind>();
  }

  public class BoldOclLexTable : SSLexTable
  {
    public BoldOclLexTable()
    {
      // White space and "--" comments to the end of the line are dropped before any token rule is
      // tried.
      AddRule(@"\s+|--[^\n]*", null);
      // A quote inside a string literal has to be written with a backslash before it, or the
      // literal ends there.
      AddRule(@"'(?:\\.|[^'\\])*'", SSLexTokenKind.String);
      // Tried before Date; the other way round, Date would take the date part and leave "T" and
      // the time to be scanned as a name.
      AddRule(@"#\d{4}-\d\d-\d\dT\d\d:\d\d(?::\d\d)?", SSLexTokenKind.DateTime);
      AddRule(@"#\d{4}-\d\d-\d\d", SSLexTokenKind.Date);
      AddRule(@"#\d\d:\d\d(?::\d\d)?", SSLexTokenKind.Time);
      // Placed after the date and time rules; those need a digit after "#", this one a letter or
      // underscore.
      AddRule(@"#[A-Za-z_]\w*", SSLexTokenKind.EnumLiteral);
      // Float is tried before Int so "1.5" is one token; "1..5" still gives Int, "..", Int,
      // because the float pattern needs a digit right after the dot.
      AddRule(@"\d+\.\d+(?:[eE][-+]?\d+)?|\d+[eE][-+]?\d+", SSLexTokenKind.Float);
      AddRule(@"\d+", SSLexTokenKind.Int);
      // Keywords are scanned as names too; SSYacc tells them apart through the keyword list.
      AddRule(@"[A-Za-z_]\w*", SSLexTokenKind.Name);
      // Within the alternation the two-character symbols come first, so "->", "<=", ".." and "::"
      // are not split into single characters.
      AddRule(@"->|::|:=|\.\.|<=|>=|<>|[=<>+\-*/().,\[\]{}|:@;]", SSLexTokenKind.Symbol);
    }
  }

  public class BoldOclYaccTable : SSYaccTable
  {
    public BoldOclYaccTable()
    {
      // Strength 0 is the lowest, so in "a := b + c" the addition is built first and then
      // assigned.
      BinaryOperators.Add(":=", 0);
      BinaryOperators.Add("implies", 1);
      BinaryOperators.Add("or", 2);
      BinaryOperators.Add("xor", 2);
      BinaryOperators.Add("and", 3);
      BinaryOperators.Add("=", 4);
      BinaryOperators.Add("<>", 4);
      BinaryOperators.Add("<", 5);
      BinaryOperators.Add(">", 5);
      BinaryOperators.Add("<=", 5);
      BinaryOperators.Add(">=", 5);
      BinaryOperators.Add("+", 6);
      BinaryOperators.Add("-", 6);
      BinaryOperators.Add("*", 7);
      BinaryOperators.Add("/", 7);
      BinaryOperators.Add("div", 7);
      BinaryOperators.Add("mod", 7);
      // The word operators are also binary operators; they are keywords so they cannot be read as
      // names.
      Keywords.AddRange(new string[] { "if", "then", "else", "endif", "let", "in", "not", "implies", "or", "xor", "and", "div", "mod" });
      // Lookups are case-sensitive, so "set{...}" is not a collection literal.
      CollectionKinds.Add("Set", CollectionKind.Set);
      CollectionKinds.Add("Bag", CollectionKind.Bag);
      CollectionKinds.Add("Sequence", CollectionKind.Sequence);
      CollectionKinds.Add("Collection", CollectionKind.Collection);
    }
  }

  /// <summary>Cuts an expression into tokens by the rules of an SSLexTable.</summary>
  public class SSLex
  {
    private readonly SSLexTable fTable;

    public SSLex(SSLexTable table) { fTable = table; }

    /// <summary>
    /// At each position the rules are tried in order and the first non-empty match wins; only
    /// tokens with a kind are kept.
    /// </summary>
    public List<SSLexLexeme> Scan(string text)
    {
      var result = new List<SSLexLexeme>();
      int pos = 0;
      while (pos < text.Length)
      {
        Match found = null;
        SSLexTokenKind? kind = null;
        foreach (var rule in fTable.Rules)
        {
          Match m = rule.Key.Match(text, pos);
          // An empty match would leave pos unchanged and loop forever, so it counts as no match.
          if (m.Success && m.Length > 0) { found = m; kind = rule.Value; break; }
        }
        if (found == null)
        {
          // At a quote, only the string rule could match, so a failure means the literal is never
          // closed; the error carries the rest of the text.
          if (text[pos] == '\'') throw new SSException(SSErrorKind.UnterminatedQuote, pos, text.Substring(pos));
          throw new SSException(SSErrorKind.InvalidCharacter, pos, text.Substring(pos, 1));
        }
        if (kind.HasValue)
        {
          // Removes only the two outer quotes from a string literal.
          string lexeme = kind.Value == SSLexTokenKind.String ? found.Value.Substring(1, found.Length - 2) : found.Value;
          result.Add(new SSLexLexeme(kind.Value, lexeme, pos));
        }
        pos += found.Length;
      }
      // The End token marks the end of the text, so the list is never empty and the parser can
      // always read Current.
      result.Add(new SSLexLexeme(SSLexTokenKind.End, "", text.Length));
      return result;
    }
  }

  /// <summary>
  /// Parses an OCL expression, handing each reduction to the backend: operators by the binding
  /// strength in the SSYaccTable, then not and unary minus, then navigation (".member",
  /// ".operation(...)", "->operation(...)", with qualifiers in brackets and an iterator's loop
  /// variable before "|"), literals, collection literals, "if ... then ... else ... endif" and
  /// "let name = value in expression".
  /// </summary>
  public class SSYacc
  {
    private readonly SSLex fLex;
    private readonly SSYaccTable fTable;
    private readonly IBoldOclParserCoreBackend fBackend;
    /// <summary>
    /// The token list and position belong to the Parse call in progress, so one SSYacc must not
    /// parse two texts at once.
    /// </summary>
    private List<SSLexLexeme> fTokens;
    private int fIndex;

    public SSYacc(SSLexTable lexTable, SSYaccTable yaccTable, IBoldOclParserCoreBackend backend)
    {
      fLex = new SSLex(lexTable);
      fTable = yaccTable;
      fBackend = backend;
    }

    /// <summary>Parses the whole text; the result's Node is the root of the syntax tree.</summary>
    public BoldOclStackElement Parse(string text)
    {
      fTokens = fLex.Scan(text);
      fIndex = 0;
      BoldOclStackElement result = Expression();
      // Any token left after a complete expression is an error; a surplus ")" in "a)" is reported
      // as UnmatchedParenthesis at offset 1.
      if (Current.Token != SSLexTokenKind.End)
      {
        throw new SSException(IsSymbol(")") || IsSymbol("]") || IsSymbol("}") ? SSErrorKind.UnmatchedParenthesis : SSErrorKind.Syntax, Current.Offset, Current.Text);
      }
      return result;
    }

    private SSLexLexeme Current { get { return fTokens[fIndex]; } }

    /// <summary>
    /// Clamped to the End token, so looking one token ahead never goes past the list.
    /// </summary>
    private SSLexLexeme Next { get { return fTokens[Math.Min(fIndex + 1, fTokens.Count - 1)]; } }

    private bool IsSymbol(string s) { return Current.Token == SSLexTokenKind.Symbol && Current.Text == s; }

    /// <summary>
    /// Keyword comparison is case-sensitive, so "IF" is an ordinary name.
    /// </summary>
    private bool IsKeyword(string s) { return Current.Token == SSLexTokenKind.Name && Current.Text == s; }

    private bool IsName { get { return Current.Token == SSLexTokenKind.Name && !fTable.Keywords.Contains(Current.Text); } }

    private SSLexLexeme Take() { return fTokens[fIndex++]; }

    /// <summary>
    /// Reaching End where more was needed is reported as Incomplete rather than Syntax.
    /// </summary>
    private SSException Unexpected()
    {
      return new SSException(Current.Token == SSLexTokenKind.End ? SSErrorKind.Incomplete : SSErrorKind.Syntax, Current.Offset, Current.Text);
    }

    private void Expect(string symbol, bool closing)
    {
      if (IsSymbol(symbol)) { fIndex++; return; }
      // For "(a" the closing ")" is missing at End, so the error is UnmatchedParenthesis at offset
      // 2 naming ")".
      if (closing && Current.Token == SSLexTokenKind.End) throw new SSException(SSErrorKind.UnmatchedParenthesis, Current.Offset, symbol);
      throw Unexpected();
    }

    private void ExpectKeyword(string keyword)
    {
      if (!IsKeyword(keyword)) throw Unexpected();
      fIndex++;
    }

    private BoldOclStackElement Lexeme(SSLexLexeme lexeme)
    {
      var result = new BoldOclStackElement(lexeme.Offset);
      result.setLexeme(lexeme);
      return result;
    }

    private BoldOclStackElement TakeName()
    {
      if (!IsName) throw Unexpected();
      SSLexLexeme name = Take();
      return fBackend.MakeName(Lexeme(name), name.Offset);
    }

    /// <summary>Builds the backend's list from elements in source order.</summary>
    private BoldOclStackElement MakeList(List<BoldOclStackElement> items, int offs)
    {
      if (items.Count == 0) return fBackend.MakeEmptyList();
      BoldOclStackElement list = fBackend.MakeList(items[items.Count - 1], offs);
      // For items a, b, c this makes MakeList(c), then PushList(b, ...), then PushList(a, ...),
      // giving the list in source order.
      for (int i = items.Count - 2; i >= 0; i--) list = fBackend.PushList(items[i], list, offs);
      return list;
    }

    /// <summary>name {:: name}</summary>
    private BoldOclStackElement PathName()
    {
      // The path's offset is that of its first name, taken before any token is consumed.
      int offs = Current.Offset;
      var names = new List<BoldOclStackElement> { TakeName() };
      while (IsSymbol("::")) { fIndex++; names.Add(TakeName()); }
      return MakeList(names, offs);
    }

    private BoldOclStackElement Expression()
    {
      if (IsKeyword("let"))
      {
        int offs = Take().Offset;
        BoldOclStackElement variable = TakeName();
        // The "=" is consumed here, so it is not read as the equality operator; "in" is no binary
        // operator, so the value's Binary loop stops before it.
        Expect("=", false);
        BoldOclStackElement value = Expression();
        ExpectKeyword("in");
        BoldOclStackElement expr = Expression();
        return fBackend.MakeLet(variable, value, expr, offs);
      }
      // Strength 0 admits every binary operator.
      return Binary(0);
    }

    /// <summary>
    /// Precedence climbing: the right operand is parsed at strength + 1, so equal strengths group
    /// to the left. For "a - b - c" the right side of the first "-" is only b, giving (a - b) - c;
    /// for "a + b * c" it is b * c.
    /// </summary>
    private BoldOclStackElement Binary(int minStrength)
    {
      BoldOclStackElement left = Unary();
      int strength;
      // Name tokens are checked as well, for the word operators "and", "or", "div" and the others.
      while ((Current.Token == SSLexTokenKind.Symbol || Current.Token == SSLexTokenKind.Name)
        && fTable.BinaryOperators.TryGetValue(Current.Text, out strength) && strength >= minStrength)
      {
        SSLexLexeme op = Take();
        BoldOclStackElement right = Binary(strength + 1);
        left = fBackend.Make2Operation(op.Text, left, right, op.Offset);
      }
      return left;
    }

    private BoldOclStackElement Unary()
    {
      if (IsKeyword("not"))
      {
        SSLexLexeme op = Take();
        // The operand is a Unary, not a Binary, so "not a and b" is (not a) and b.
        return fBackend.Make1Operation("not", Unary(), op.Offset);
      }
      if (IsSymbol("-"))
      {
        SSLexLexeme op = Take();
        // The minus applies to the whole navigation chain: "-a.b" negates a.b.
        return fBackend.MakeUnaryMinus("-", Unary(), op.Offset);
      }
      return Postfix(Primary());
    }

    /// <summary>Qualifiers in brackets after a member, or an empty element.</summary>
    private BoldOclStackElement Qualifiers()
    {
      // Without brackets this is an element with only an offset and no Node.
      var qual = new BoldOclStackElement(Current.Offset);
      if (IsSymbol("["))
      {
        int offs = Take().Offset;
        qual = MakeList(ExpressionList("]"), offs);
      }
      return qual;
    }

    private List<BoldOclStackElement> ExpressionList(string closing)
    {
      var items = new List<BoldOclStackElement>();
      if (!IsSymbol(closing))
      {
        items.Add(Expression());
        while (IsSymbol(",")) { fIndex++; items.Add(Expression()); }
      }
      // A missing closing bracket at the end of the text is reported as UnmatchedParenthesis.
      Expect(closing, true);
      return items;
    }

    /// <summary>"(" [name [: type] "|"] [expression {, expression}] ")", after the "(".</summary>
    private BoldOclStackElement FeatureCall(int offs)
    {
      BoldOclStackElement declName = null, declType = null;
      // A loop variable is recognized by one token of lookahead: a name followed by "|" or ":". In
      // "x | x > 1" x is declared, in "x > 1" it is an argument.
      if (Current.Token == SSLexTokenKind.Name && (Next.Text == "|" || Next.Text == ":") && Next.Token == SSLexTokenKind.Symbol)
      {
        // The variable's name is wrapped as a raw token; MakeName is not called for it.
        declName = Lexeme(Take());
        if (IsSymbol(":"))
        {
          int typeOffs = Take().Offset;
          declType = fBackend.MakeSimplePath(PathName(), typeOffs);
        }
        // After the variable and its optional type, "|" is required.
        Expect("|", false);
      }
      return fBackend.MakeFeatureCall(declName, declType, MakeList(ExpressionList(")"), offs), offs);
    }

    private BoldOclStackElement Postfix(BoldOclStackElement context)
    {
      while (IsSymbol(".") || IsSymbol("->"))
      {
        // Remembers whether "->" or "." was used, because a name without parentheses means an
        // operation after "->" and a member after ".".
        bool arrow = Take().Text == "->";
        SSLexLexeme nameToken = Current;
        BoldOclStackElement name = MakeList(new List<BoldOclStackElement> { TakeName() }, nameToken.Offset);
        BoldOclStackElement qual = Qualifiers();
        // The time element carries only the name's offset; nothing in this parser fills it.
        var time = new BoldOclStackElement(nameToken.Offset);
        if (IsSymbol("("))
        {
          fIndex++;
          context = fBackend.MakeOperation(context, name, time, qual, FeatureCall(nameToken.Offset), nameToken.Offset);
        }
        else if (arrow)
        {
          // "x->size" without parentheses becomes an operation with a null parameter list.
          context = fBackend.MakeOperation(context, name, time, qual, null, nameToken.Offset);
        }
        else
        {
          context = fBackend.MakeMember(context, name, time, qual, nameToken.Offset);
        }
      }
      return context;
    }

    private BoldOclStackElement Primary()
    {
      SSLexLexeme token = Current;
      switch (token.Token)
      {
        case SSLexTokenKind.String: fIndex++; return fBackend.MakeLiteralString(Lexeme(token), token.Offset);
        case SSLexTokenKind.Int: fIndex++; return fBackend.MakeLiteralInt(Lexeme(token), token.Offset);
        case SSLexTokenKind.Float: fIndex++; return fBackend.MakeLiteralFloat(Lexeme(token), token.Offset);
        case SSLexTokenKind.Date: fIndex++; return fBackend.MakeLiteralDate(Lexeme(token), token.Offset);
        case SSLexTokenKind.DateTime: fIndex++; return fBackend.MakeLiteralDateTime(Lexeme(token), token.Offset);
        case SSLexTokenKind.Time: fIndex++; return fBackend.MakeLiteralTime(Lexeme(token), token.Offset);
        // An enum literal goes to MakeLiteralName with its "#" still in the text.
        case SSLexTokenKind.EnumLiteral: fIndex++; return fBackend.MakeLiteralName(Lexeme(token), token.Offset);
      }
      if (IsSymbol("("))
      {
        fIndex++;
        BoldOclStackElement inner = Expression();
        Expect(")", true);
        // Parentheses add no node of their own; the inner expression's element is returned
        // directly.
        return inner;
      }
      if (IsKeyword("if"))
      {
        fIndex++;
        BoldOclStackElement condition = Expression();
        ExpectKeyword("then");
        BoldOclStackElement thenPart = Expression();
        ExpectKeyword("else");
        BoldOclStackElement elsePart = Expression();
        ExpectKeyword("endif");
        // The "if" operation uses the offset of the "if" keyword.
        return fBackend.Make3Operation("if", condition, thenPart, elsePart, token.Offset);
      }
      CollectionKind kind;
      // A collection name counts only when "{" follows; "Set" alone is parsed further on as an
      // ordinary name.
      if (Current.Token == SSLexTokenKind.Name && Next.Text == "{" && fTable.CollectionKinds.TryGetValue(Current.Text, out kind))
      {
        fIndex += 2;
        BoldOclStackElement collectionType = fBackend.MakeCollectionKind(kind, token.Offset);
        BoldOclStackElement items;
        if (IsSymbol("}"))
        {
          fIndex++;
          items = fBackend.MakeEmptyList();
        }
        else
        {
          BoldOclStackElement first = Expression();
          // A range is accepted only right after the first item, as in "Sequence{1..5}"; "{1,
          // 2..5}" is a syntax error.
          if (IsSymbol(".."))
          {
            int rangeOffs = Take().Offset;
            items = fBackend.MakeRange(first, Expression(), rangeOffs);
            Expect("}", true);
          }
          else
          {
            var list = new List<BoldOclStackElement> { first };
            while (IsSymbol(",")) { fIndex++; list.Add(Expression()); }
            Expect("}", true);
            items = MakeList(list, token.Offset);
          }
        }
        return fBackend.MakeLiteralCollection(collectionType, items, token.Offset);
      }
      if (IsName)
      {
        BoldOclStackElement path = PathName();
        BoldOclStackElement qual = Qualifiers();
        var time = new BoldOclStackElement(token.Offset);
        if (IsSymbol("("))
        {
          fIndex++;
          // A name with parentheses at the start of an expression is an operation with a null
          // context.
          return fBackend.MakeOperation(null, path, time, qual, FeatureCall(token.Offset), token.Offset);
        }
        return fBackend.MakeMember(null, path, time, qual, token.Offset);
      }
      // A closing bracket where an operand is expected, as in "()" outside a call or "(a,)", is
      // reported as unmatched.
      if (IsSymbol(")") || IsSymbol("]") || IsSymbol("}")) throw new SSException(SSErrorKind.UnmatchedParenthesis, token.Offset, token.Text);
      throw Unexpected();
    }
  }
}
