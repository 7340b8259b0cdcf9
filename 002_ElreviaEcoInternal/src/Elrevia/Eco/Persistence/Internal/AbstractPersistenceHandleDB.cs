/*
 * Implements the database side of a persistence handle: creating a schema or only its script,
 * building an evolutor that moves a database from an old OR mapping to a new one, creating the
 * runtime persistence controller, and validating schema and data. Each of these operations looks
 * up its IDatabase by name in the IDatabaseCollection and builds its own
 * TBoldSystemPersistenceMapper from the type system and one mapping. The remaining members pass
 * object-model queries (class reference, name, parent, method and field lookup, dispatch) to
 * TObjectHelper. ObjectHandle supplies the class reference for this type.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Eco;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Framework;
using Elrevia.Eco.Internal;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.Internal.DefaultImpl;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Interfaces;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.Internal.Units;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Services;
using Elrevia.Eco.Support;
using Elrevia.Eco.UmlRt;
using DelphiSystemUnit = Elrevia.Delphi.Units.System;

namespace Elrevia.Eco.Persistence.Internal
{
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Persistence.Internal.AbstractPersistenceHandleDB")]
	public partial class AbstractPersistenceHandleDB : IPersistenceHandleDbImpl
	{
		/// <summary>
		/// Creates the tables for the new mapping in an already connected database, then records
		/// that mapping through both providers.
		/// </summary>
		public void CreateDataBaseSchema(ITypeSystemService TypeSystemService, IDatabaseCollection Databases, string dbName, IORMappingProvider NewMappingProvider, IORMappingProvider OldMappingProvider, IConfigureCleanPS configureCleanPS)
		{
			TBoldSystemPersistenceMapper mapper = null;
			IDatabase database = Databases.GetDatabase(dbName);
			// Fails before any mapper is built: schema creation needs an open connection, and
			// without a new mapping there is nothing to create.
			if (!database.Connected)
			{
				throw new ArgumentException(InterfacesStringRes.sConnectionNotOpen);
			}
			if (NewMappingProvider.Mapping == null)
			{
				throw new InvalidOperationException(DelphiSystemUnit.LoadResString(typeof(BoldDBConst), "Elrevia.Eco.Internal.BoldDBConst:sCannotCreateSchema_NoNewMapping"));
			}
			mapper = new TBoldSystemPersistenceMapper(TypeSystemService, NewMappingProvider.Mapping, Databases);
			try
			{
				BoldPMDefs.SqlMetaLog(DelphiSystemUnit.LoadResString(typeof(BoldDBConst), "Elrevia.Eco.Internal.BoldDBConst:sGenerateDatabaseSchema"));
				// System table names from both the new and the old provider are registered on
				// configureCleanPS before CreatePersistentStorage runs, and
				// CreatePersistentStorage receives that same configureCleanPS.
				configureCleanPS.InstallExternalSystemTables(NewMappingProvider.SystemTableNames(database.Config));
				configureCleanPS.InstallExternalSystemTables(OldMappingProvider.SystemTableNames(database.Config));
				mapper.CreatePersistentStorage(database, configureCleanPS);
				// These steps run only after storage was created. The new provider gets its
				// post-create step, and then the old provider saves the new mapping, not its own.
				NewMappingProvider.PostCreateDb(database, database.Config, NewMappingProvider.Mapping);
				OldMappingProvider.SaveMappingInfo(database, database.Config, NewMappingProvider.Mapping);
			}
			catch (Exception TempObject)
			{
				// ExceptObject is set so that code reading DelphiSystemUnit.ExceptObject sees this
				// failure. The full exception text is logged as an aborted generation, and the
				// bare throw rethrows the same exception with its stack trace kept.
				DelphiSystemUnit.ExceptObject = TempObject;
				var e = TempObject;
				BoldPMDefs.SqlMetaLog(String.Format(CultureInfo.CurrentCulture, DelphiSystemUnit.LoadResString(typeof(BoldDBConst), "Elrevia.Eco.Internal.BoldDBConst:sSchemaGenerationAborted"), e.ToString()));
				throw;
			}
		}

		/// <summary>
		/// Produces the schema as text instead of creating it. A mapper for the new mapping appends
		/// its script lines to a fresh StringCollection, which is returned to the caller.
		/// </summary>
		public StringCollection CreateSchemaScript(ITypeSystemService typeSystemService, IDatabaseCollection Databases, string dbName, IORMappingProvider NewMappingProvider, IORMappingProvider OldMappingProvider)
		{
			StringCollection res;
			TBoldSystemPersistenceMapper mapper;
			IDatabase database = Databases.GetDatabase(dbName);
			mapper = new TBoldSystemPersistenceMapper(typeSystemService, NewMappingProvider.Mapping, Databases);
			res = new StringCollection();
			mapper.GenerateDatabaseScript(res, database);
			return res;
		}

		/// <summary>
		/// Requires both mappings. It then gathers rename history from the FormerNames tagged
		/// values of every class in the type system and of every structural feature of each class.
		/// The new mapper, both providers and the filled FormerNamesHandler are passed to a new
		/// TBoldDataBaseEvolutor.
		/// </summary>
		public IDBEvolutor GetEvolutor(ITypeSystemService TypeSystemService, IDatabaseCollection Databases, string DbName, IORMappingProvider NewMappingProvider, IORMappingProvider OldMappingProvider)
		{
			int iFormerName;
			int iFormerMemberName;
			StringCollection lFormerNames;
			FormerNamesHandler lFormerNamesHandler;
			IDBEvolutor res;
			int i;
			int j;
			IClass lClass;
			IStructuralFeature lMethod;
			TBoldSystemPersistenceMapper newMapper = null;
			IDatabase lDatabase = Databases.GetDatabase(DbName);
			if (OldMappingProvider.Mapping == null)
			{
				throw new InvalidOperationException(DelphiSystemUnit.LoadResString(typeof(BoldDBConst), "Elrevia.Eco.Internal.BoldDBConst:sCannotEvolve_NoOldMapping"));
			}
			if (NewMappingProvider.Mapping == null)
			{
				throw new InvalidOperationException(DelphiSystemUnit.LoadResString(typeof(BoldDBConst), "Elrevia.Eco.Internal.BoldDBConst:sCannotEvolve_NoNewMapping"));
			}
			newMapper = new TBoldSystemPersistenceMapper(TypeSystemService, NewMappingProvider.Mapping, Databases);
			lFormerNamesHandler = new FormerNamesHandler();
			i = 0;
			while (i <= TypeSystemService.TypeSystem.AllClasses.Count - 1)
			{
				lClass = TypeSystemService.TypeSystem.AllClasses[i];
				// The tagged value is read as comma text. For example, a class Order with
				// FormerNames "Purchase,Sale" leads to AddFormerClassName(Order, Purchase) and
				// then AddFormerClassName(Order, Sale).
				lFormerNames = CommaTextSupport.CommaTextToStringCollection(EcoTaggedValues.FormerNames.GetValue(lClass.TaggedValues, ""));
				iFormerName = 0;
				while (iFormerName <= lFormerNames.Count - 1)
				{
					lFormerNamesHandler.AddFormerClassName(lClass.Name, lFormerNames[iFormerName]);
					iFormerName++;
				}
				j = 0;
				while (j <= lClass.EcoClass.AllStructuralFeatures.Count - 1)
				{
					// lMethod holds a structural feature, not a method. Its former names are
					// registered under the current class name together with the feature's current
					// name.
					lMethod = lClass.EcoClass.AllStructuralFeatures[j];
					lFormerNames = CommaTextSupport.CommaTextToStringCollection(EcoTaggedValues.FormerNames.GetValue(lMethod.TaggedValues, ""));
					iFormerMemberName = 0;
					while (iFormerMemberName <= lFormerNames.Count - 1)
					{
						lFormerNamesHandler.AddFormerMemberName(lClass.Name, lMethod.Name, lFormerNames[iFormerMemberName]);
						iFormerMemberName++;
					}
					j++;
				}
				i++;
			}
			res = new TBoldDataBaseEvolutor(lDatabase, lDatabase.Config, newMapper, OldMappingProvider, NewMappingProvider, lFormerNamesHandler);
			return res;
		}

		/// <summary>
		/// Wraps the mapping in a TBoldPersistenceControllerDefault and configures its clock before
		/// returning it as the mapper interface.
		/// </summary>
		public IPersistenceMapperWithIDatabase GetPersistenceMapper(ITypeSystemService TypeSystemService, IDatabaseCollection Databases, ORMappingDefinition Mapping, TimeSpan VersionGranularity, GetDateTimeDelegate GetDateTime)
		{
			var res = new TBoldPersistenceControllerDefault(TypeSystemService, Mapping, Databases);
			// The caller's time delegate is added to OnGetCurrentTime, and VersionGranularity
			// becomes ClockLogGranularity. Both are set before the controller is returned.
			res.PersistenceMapper.OnGetCurrentTime += GetDateTime;
			res.PersistenceMapper.ClockLogGranularity = VersionGranularity;
			return res;
		}

		/// <summary>
		/// The mapping is first validated against the database config and the type system, so an
		/// invalid mapping stops here before any validator runs. The validator's boolean result is
		/// returned whether or not remedies is null.
		/// </summary>
		public bool ValidateSchemaStructure(StringCollection remedies, ITypeSystemService TypeSystemService, IDatabaseCollection Databases, string DbName, IORMappingProvider mappingProvider)
		{
			bool Result;
			TBoldDbStructureValidator Snooper;
			string Remedy;
			TBoldSystemPersistenceMapper lMapper;
			IDatabase lDatabase = Databases.GetDatabase(DbName);
			mappingProvider.Mapping.Validate(lDatabase.Config, TypeSystemService.TypeSystem);
			lMapper = new TBoldSystemPersistenceMapper(TypeSystemService, mappingProvider.Mapping, Databases);
			Snooper = new TBoldDbStructureValidator(lDatabase, lMapper);
			Result = Snooper.Execute();
			// Remedy lines are copied only when a collection is supplied. Passing null asks for
			// the verdict alone.
			if (remedies != null)
			{
				// This is a hand-written foreach: the enumerator is disposed in finally if it
				// implements IDisposable, even when Add throws.
				var enumerator = Snooper.Remedy.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Remedy = enumerator.Current;
						remedies.Add(Remedy);
					}
				}
				finally
				{
					var disposable = (object)enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// Follows the same sequence as ValidateSchemaStructure but runs TBoldDbDataValidator.
		/// Remedies are copied under the same null rule.
		/// </summary>
		public bool ValidateDataStructure(StringCollection remedies, ITypeSystemService TypeSystemService, IDatabaseCollection Databases, string DbName, IORMappingProvider mappingProvider)
		{
			bool Result;
			TBoldDbDataValidator Snooper;
			string Remedy;
			TBoldSystemPersistenceMapper lMapper;
			IDatabase lDatabase = Databases.GetDatabase(DbName);
			mappingProvider.Mapping.Validate(lDatabase.Config, TypeSystemService.TypeSystem);
			lMapper = new TBoldSystemPersistenceMapper(TypeSystemService, mappingProvider.Mapping, Databases);
			Snooper = new TBoldDbDataValidator(lDatabase, lMapper);
			Result = Snooper.Execute();
			if (remedies != null)
			{
				var enumerator = Snooper.Remedy.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Remedy = enumerator.Current;
						remedies.Add(Remedy);
					}
				}
				finally
				{
					var disposable = (object)enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// Free and the members below add nothing of their own; each passes this object, or the
		/// class reference, to the matching TObjectHelper call.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// The static members receive an ObjectHandle, which is a DelphiClassRef for this type, and
		/// pass it to TObjectHelper as a class reference, not as an instance.
		/// </summary>
		[TMethodAttribute(4)]
		public static string ClassName(ObjectHandle Self)
		{
			return TObjectHelper.ClassName((DelphiClassRef)Self);
		}

		[TMethodAttribute(4)]
		public static bool ClassNameIs(ObjectHandle Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
		}

		[TMethodAttribute(4)]
		[return: TAliasType(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(ObjectHandle Self)
		{
			return TObjectHelper.ClassParent((DelphiClassRef)Self);
		}

		[TMethodAttribute(4)]
		public static Type ClassInfo(ObjectHandle Self)
		{
			return TObjectHelper.ClassInfo((DelphiClassRef)Self);
		}

		[TMethodAttribute(4)]
		public static bool InheritsFrom(ObjectHandle Self, DelphiClassRef AClass)
		{
			return TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);
		}

		[TMethodAttribute(4)]
		public static MemberInfo MethodAddress(ObjectHandle Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
		}

		[TMethodAttribute(4)]
		public static string MethodName(ObjectHandle Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
		}

		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Forces the static constructor of the Units.AbstractPersistenceHandleDB type to run, so
		/// its static setup is done before any member of this class runs.
		/// </summary>
		static AbstractPersistenceHandleDB()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Persistence.Internal.Units.AbstractPersistenceHandleDB).TypeHandle);
		}

		public AbstractPersistenceHandleDB()
		{
		}
	}

	/// <summary>The class reference of AbstractPersistenceHandleDB.</summary>
	public class ObjectHandle : Elrevia.Delphi.DelphiClassRef
	{
		/// <summary>
		/// Binds the reference to typeof(AbstractPersistenceHandleDB).
		/// </summary>
		public ObjectHandle() : base(typeof(AbstractPersistenceHandleDB)) { }
	}
}
