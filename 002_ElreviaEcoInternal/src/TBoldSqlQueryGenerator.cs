/*
 * TBoldSqlQueryGenerator is a visitor that walks a tree of TBoldSql nodes and fills in each node's
 * Query, its WCF condition, or both. Child results are built before the parent uses them. A member
 * node visits its owner first, then either makes an attribute condition or adds the joins for a
 * relation. Operations and iterations visit their arguments and then let their symbol build the
 * result. Literal nodes become WCF literal objects. Results move upward through RelinquishQuery
 * and RelinquishWCF, so a parent takes over a query built for a child.
 */
using System;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Eco.Collections;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Exceptions;
using Elrevia.Eco.Internal.DefaultImpl;
using Elrevia.Eco.Logging;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Services;
using Array = System.Array;
using Type = System.Type;

namespace Elrevia.Eco.Internal
{
  [TUnitName("Elrevia.Eco.Internal.BoldSqlQueryGenerator")]
  public class TBoldSqlQueryGenerator : TBoldSqlNodeVisitor
  {
    /// <summary>
    /// Passed to NewQuery and BuildWCFOrQuery when fresh queries are needed.
    /// </summary>
    private TBoldSQLNameSpace fNameSpace;
    /// <summary>
    /// Read only for BooleanTrueLiteral, the fallback when a boolean member has no true string of
    /// its own.
    /// </summary>
    private SqlDatabaseConfig fConfig;
    /// <summary>
    /// Gives N its own new query when QueryOfMemberOfIsEnclosing is true and otherwise takes over
    /// the owner's query, then adds joins that match link columns to key columns pair by pair.
    /// </summary>
    private void HandleRelation(TBoldSqlMember N)
    {
      if (N.QueryOfMemberOfIsEnclosing())
      {
        N.NewQuery(fNameSpace);
      }
      else
      {
        N.Query = N.MemberOf.RelinquishQuery();
      }
      N.EnsureRetrievalOfMainColumns();
      int i;
      TBoldSQLAliasReference AliasRef;
      ColumnReferenceCollection EmbeddingColumns;
      TBoldSQLAliasReference EmbeddingRef;
      TBoldNonEmbeddedLinkDefaultMapper Embedded;
      KeyImplementation OwnerKey;
      TBoldEmbeddedSingleLinkDefaultMapper Embedding;
      // Embedded single link: the link columns sit in the owner's alias and are joined to N's main
      // alias key. With a two-column key, column 0 is paired with key column 0 and column 1 with
      // key column 1.
      if (N.MemberMapper is TBoldEmbeddedSingleLinkDefaultMapper)
      {
        Embedding = (TBoldEmbeddedSingleLinkDefaultMapper) N.MemberMapper;
        EmbeddingRef = N.MemberOf.AliasReferenceForAlias(N.MemberMapper.Alias, N.MemberOf.Query, true);
        AliasRef = N.MainAliasRef(null);
        EmbeddingColumns = Embedding.ColumnReferences;
        OwnerKey = AliasRef.AliasDefinition.Keys[Embedding.Key.Name];
        // The embedding columns start with the key's columns, in the owner key's order; an
        // ordered end keeps its order number in a column after them.
        for (i = 0; i < Embedding.Key.KeyColumnCount; i++)
        {
          N.Query.AddJoin(EmbeddingRef.GetColumnReference(EmbeddingColumns[i].Column.SqlName), AliasRef.GetColumnReference(OwnerKey.KeyColumns[i].Column.SqlName));
        }
      }
      else
      if (N.MemberMapper is TBoldNonEmbeddedLinkDefaultMapper)
      {
        Embedded = (TBoldNonEmbeddedLinkDefaultMapper) N.MemberMapper;
        // Indirect link: the link class's main alias is added to the query and joined twice. It is
        // joined to the owner's key through the embedding mapper and to N's key through
        // RemoteInnerLinkMapper, so the link table bridges both sides.
        if (Embedded.IsIndirect)
        {
          Embedding = Embedded.EmbeddingMapper();
          EmbeddingRef = N.Query.AddAliasReference(Embedded.LinkClassObjectMapper.MainAlias);
          EmbeddingColumns = Embedding.ColumnReferences;
          AliasRef = N.MemberOf.MainAliasRef(N.Query);
          OwnerKey = AliasRef.AliasDefinition.Keys[Embedding.Key.Name];
          for (i = 0; i < Embedding.Key.KeyColumnCount; i++)
          {
            N.Query.AddJoin(EmbeddingRef.GetColumnReference(EmbeddingColumns[i].Column.SqlName), AliasRef.GetColumnReference(OwnerKey.KeyColumns[i].Column.SqlName));
          }
          Embedding = Embedded.RemoteInnerLinkMapper;
          EmbeddingColumns = Embedding.ColumnReferences;
          AliasRef = N.MainAliasRef(null);
          OwnerKey = AliasRef.AliasDefinition.Keys[Embedding.Key.Name];
          for (i = 0; i < Embedding.Key.KeyColumnCount; i++)
          {
            N.Query.AddJoin(EmbeddingRef.GetColumnReference(EmbeddingColumns[i].Column.SqlName), AliasRef.GetColumnReference(OwnerKey.KeyColumns[i].Column.SqlName));
          }
        }
        else
        {
          // Direct non-embedded link: the link columns live in N's own main alias and are joined
          // to the owner's key.
          Embedding = Embedded.EmbeddingMapper();
          EmbeddingRef = N.MainAliasRef(null);
          EmbeddingColumns = Embedding.ColumnReferences;
          AliasRef = N.MemberOf.MainAliasRef(N.Query);
          OwnerKey = AliasRef.AliasDefinition.Keys[Embedding.Key.Name];
          for (i = 0; i < Embedding.Key.KeyColumnCount; i++)
          {
            N.Query.AddJoin(EmbeddingRef.GetColumnReference(EmbeddingColumns[i].Column.SqlName), AliasRef.GetColumnReference(OwnerKey.KeyColumns[i].Column.SqlName));
          }
        }
      }
    }
    /// <summary>
    /// Uses only the first column of the member mapper. The condition is built on the alias
    /// reference of the owner's query.
    /// </summary>
    private void HandleAttribute(TBoldSqlMember N)
    {
      TBoldSQLColumnReference ColRef;
      TBoldSQLAliasReference AliasRef;
      ColumnDefinition Col = N.MemberMapper.ColumnReferences[0].Column;
      AliasRef = N.MemberOf.AliasReferenceForAlias(N.MemberMapper.Alias, N.MemberOf.Query, true);
      ColRef = AliasRef.GetColumnReference(Col.SqlName);
      // Takes the literal-comparison path only for boolean members with a non-empty true string,
      // either on the member or in the config.
      if (N.IsBoolean && ((N.MemberMapper.BooleanTrueString != null && N.MemberMapper.BooleanTrueString.Length != 0) || (fConfig.BooleanTrueLiteral != null && fConfig.BooleanTrueLiteral.Length != 0)))
      {
        // A non-empty member string wins even when the config also defines a literal.
        if (N.MemberMapper.BooleanTrueString != null && N.MemberMapper.BooleanTrueString.Length != 0)
        {
          TBoldSqlWCF Cond = new TBoldSQLWCFBinaryInfix(new TBoldSQLWCFColumnRef(ColRef), new TBoldSQLWCFLiteralString(N.MemberMapper.BooleanTrueString), "=");
          // When the owner's query is not enclosing, the comparison is pushed into that query and
          // wrapped in an EXISTS over it, so N ends up with a condition rather than a query.
          if (!N.QueryOfMemberOfIsEnclosing())
          {
            TBoldSQLQuery Query = N.MemberOf.RelinquishQuery();
            Query.AddWCF(Cond);
            Cond = new TBoldSQLWCFExists(Query, Query.MainAlias);
          }
          N.WCF = Cond;
        }
        else
        {
          TBoldSqlWCF Cond = new TBoldSQLWCFBinaryInfix(new TBoldSQLWCFColumnRef(ColRef), new TBoldSQLWCFLiteralString(fConfig.BooleanTrueLiteral), "=");
          if (!N.QueryOfMemberOfIsEnclosing())
          {
            TBoldSQLQuery Query = N.MemberOf.RelinquishQuery();
            Query.AddWCF(Cond);
            Cond = new TBoldSQLWCFExists(Query, Query.MainAlias);
          }
          N.WCF = Cond;
        }
      }
      else
      {
        // Non-boolean members, and boolean ones with no true literal, use the bare column as the
        // condition.
        N.WCF = new TBoldSQLWCFColumnRef(ColRef);
        if (!N.QueryOfMemberOfIsEnclosing())
        {
          N.Query = N.MemberOf.RelinquishQuery();
        }
      }
    }
    /// <summary>
    /// Base node contributes nothing.
    /// </summary>
    protected internal override void VisitTBoldSqlNode(TBoldSqlNode N)
    {
    }
    /// <summary>
    /// Passes the child's query, condition, object mapper and alias references through unchanged,
    /// taking ownership of the query and condition.
    /// </summary>
    protected internal override void VisitTBoldSqlListCoercion(TBoldSqlListCoercion N)
    {
      N.Child.AcceptVisitor(this);
      N.Query = N.Child.RelinquishQuery();
      N.WCF = N.Child.RelinquishWCF();
      N.ObjectMapper = N.Child.ObjectMapper;
      N.CopyAliasReferences(N.Child);
    }
    /// <summary>
    /// Runs only when N's runtime type is exactly TBoldSqlOperation; any derived node that reaches
    /// this method does nothing here.
    /// </summary>
    protected internal override void VisitTBoldSqlOperation(TBoldSqlOperation N)
    {
      if (N.GetType().Equals(typeof(TBoldSqlOperation)))
      {
        N.Args.TraverseList(this);
        N.Symbol.BuildWCFOrQuery(N, fNameSpace);
      }
    }
    /// <summary>
    /// The order matters. The loop variable takes over the first argument's query, condition and
    /// aliases before the other arguments are visited, so those arguments can build on the loop
    /// variable.
    /// </summary>
    protected internal override void VisitTBoldSqlIteration(TBoldSqlIteration N)
    {
      N.Args[0].AcceptVisitor(this);
      N.LoopVar.AcceptVisitor(this);
      N.LoopVar.Query = N.Args[0].RelinquishQuery();
      N.LoopVar.WCF = N.Args[0].RelinquishWCF();
      N.LoopVar.CopyAliasReferences(N.Args[0]);
      for (int i = 1; i < N.Args.Count; i++)
      {
        N.Args[i].AcceptVisitor(this);
      }
      // The iteration node then inherits the loop variable's aliases before its symbol builds the
      // final condition or query.
      N.CopyAliasReferences(N.LoopVar);
      N.Symbol.BuildWCFOrQuery(N, fNameSpace);
    }
    /// <summary>
    /// The owner is visited first, so its query exists when HandleAttribute or HandleRelation takes
    /// it over. Mapper kinds other than the three checked get no further handling.
    /// </summary>
    protected internal override void VisitTBoldSqlMember(TBoldSqlMember N)
    {
      N.MemberOf.AcceptVisitor(this);
      if (N.MemberMapper is TBoldAbstractGenericAttributeMapper)
      {
        HandleAttribute(N);
      }
      else
      if (N.MemberMapper is TBoldEmbeddedSingleLinkDefaultMapper || N.MemberMapper is TBoldNonEmbeddedLinkDefaultMapper)
      {
        HandleRelation(N);
      }
    }
    /// <summary>
    /// Base literal and the binding, reference and type nodes below leave N untouched.
    /// </summary>
    protected internal override void VisitTBoldSqlLiteral(TBoldSqlLiteral N)
    {
    }
    protected internal override void VisitTBoldSqlStrLiteral(TBoldSqlStrLiteral N)
    {
      N.WCF = new TBoldSQLWCFString(N.StrValue);
    }
    protected internal override void VisitTBoldSqlFloatLiteral(TBoldSqlFloatLiteral N)
    {
      N.WCF = new TBoldSQLWCFFloat(N.FloatValue);
    }
    protected internal override void VisitTBoldSqlDateLiteral(TBoldSqlDateLiteral N)
    {
      N.WCF = new TBoldSQLWCFDate(N.DateValue);
    }
    protected internal override void VisitTBoldSqlTimeLiteral(TBoldSqlTimeLiteral N)
    {
      N.WCF = new TBoldSQLWCFTime(N.TimeValue);
    }
    /// <summary>
    /// Enum literals are emitted as their integer value.
    /// </summary>
    protected internal override void VisitTBoldSqlEnumLiteral(TBoldSqlEnumLiteral N)
    {
      N.WCF = new TBoldSQLWCFInteger(N.Intvalue);
    }
    protected internal override void VisitTBoldSqlIntLiteral(TBoldSqlIntLiteral N)
    {
      N.WCF = new TBoldSQLWCFInteger(N.IntValue);
    }
    protected internal override void VisitTBoldSqlVariableBinding(TBoldSqlVariableBinding N)
    {
    }
    protected internal override void VisitTBoldSqlVariableReference(TBoldSqlVariableReference N)
    {
    }
    protected internal override void VisitTBoldSqlTypeNode(TBoldSqlTypeNode N)
    {
    }
  
    /// <summary>
    /// Stores the namespace and config without checks.
    /// </summary>
    public TBoldSqlQueryGenerator(TBoldSQLNameSpace NameSpace, SqlDatabaseConfig Config)
    {
      fNameSpace = NameSpace;
      fConfig = Config;
    }
    /// <summary>
    /// Forces the BoldSqlQueryGenerator unit class's static constructor to run before this type is
    /// used.
    /// </summary>
    static TBoldSqlQueryGenerator()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlQueryGenerator).TypeHandle);
    }
  }
}
