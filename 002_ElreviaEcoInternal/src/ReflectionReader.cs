/*
 * Builds an Eco type system, meaning its classes, attributes, association ends, associations,
 * methods and packages, by reflecting over a space type and the custom attributes on the types it
 * names. Convert creates the type system and DoConvert runs the passes in order. First every
 * package named by an EcoSpacePackageAttribute is read recursively, converting classes and
 * associations on demand. Then associations referenced only by name are resolved, missing ends are
 * filled in, and package membership is checked. Finally method parameters are built, state
 * machines are read and type converters are installed. Hashtables cache each converted type so
 * that it is converted only once, and lists hold deferred references until every package has been
 * read.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Collections.Specialized;
using System.Reflection;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Ocl.ParserCore;
using Elrevia.Eco.Support;
using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.UmlRt.Impl;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// An instance keeps per-run state in its fields, which DoConvert resets. Calls to Convert can
	/// follow one another on one instance, but two running at the same time would share and
	/// overwrite the same tables.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldReflectionReader")]
	public class ReflectionReader
	{
		/// <summary>
		/// Maps a CLR Type to its ClassData. ConvertClass fills it before reading the superclass
		/// and members, so a reference back to a class still being converted finds the entry
		/// instead of recursing without end.
		/// </summary>
		private Hashtable fClassByType ;
		/// <summary>
		/// Maps a CLR Type to its converted association and is filled by ConvertAssociation. At the
		/// end of DoConvert any key not also listed in fPackageAssociations is reported as lying
		/// outside every included package.
		/// </summary>
		private Hashtable fAssociationByType ;
		/// <summary>
		/// Association and association-class types met while reading packages, used to tell which
		/// entries of fAssociationByType were declared in a package.
		/// </summary>
		private ArrayList fPackageAssociations ;
		/// <summary>
		/// Navigable ends whose association was given by name rather than by Type; they are placed
		/// only after all packages are read, when every association is registered by name.
		/// </summary>
		private ArrayList fUnresolvedAssociationEnds ;
		/// <summary>
		/// Association-end types that become non-navigable ends once the named links have been
		/// placed.
		/// </summary>
		private ArrayList fUnresolvedNonNaviagableAssociationEnds ;
		/// <summary>
		/// Classes that name their association as a string, linked after all packages are read.
		/// </summary>
		private ArrayList fUnresolvedAssociationClasses ;
		/// <summary>
		/// Methods whose parameter and return types are resolved only after every class is in
		/// fClassByType, because ResolveType looks classes up there.
		/// </summary>
		private ArrayList fMethodsToScanForParameters ;
		private ArrayList fStateMachineLinks ;
		/// <summary>
		/// The type system under construction, created by Convert; ConvertProperty and ResolveType
		/// read it here instead of taking it as a parameter.
		/// </summary>
		private EcoTypeSystemImpl fEcoTypeSystemImpl ;
		/// <summary>
		/// The first HasUserCode tagged value decides the result. Without one, auto-maintained
		/// members report false, and otherwise the result is whether t has a public or non-public
		/// instance property named with a leading underscore. For example, member "Name" is checked
		/// against a property "_Name".
		/// </summary>
		private bool CheckHasUserCode(Type t, string memberName, CustomAttributeCracker Attributes) 
		{
			bool Result = false;
			foreach (Object TempAttribute in Attributes.TaggedValues)
			{
				UmlTaggedValueAttribute TaggedValue = TempAttribute as UmlTaggedValueAttribute;
				if (System.String.Compare(TaggedValue.Tag, Elrevia.Eco.UmlRt.EcoTaggedValues.HasUserCode.Tag) != 0) continue;
				else 
				{
					Result = Elrevia.Eco.UmlRt.UmlTaggedValues.AsBool(TaggedValue.Value);
					return Result;
				}
			}
			if (Attributes.EcoAutoMaintained)
				Result = false;
			else 
				Result = (object)(t.GetProperty("_" + memberName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)) != null;
			return Result;
		}
		
		/// <summary>
		/// The Hashtable indexer yields null for a type that has not been converted yet, so callers
		/// use null to mean not cached.
		/// </summary>
		private ClassData GetClassDataByType(Type Type_) 
		{
			ClassData Result = (ClassData)(fClassByType[Type_]);
			return Result;
		}
		
		private UmlAssociationImpl GetAssociationByType(Type Type_) 
		{
			UmlAssociationImpl Result = fAssociationByType[Type_] as UmlAssociationImpl;
			return Result;
		}
		
		/// <summary>
		/// The package takes the type's simple name. Every "ownedElement" meta attribute must hold
		/// a Type. Nested packages are read recursively and any other element is converted as a
		/// class, then the public nested types are passed to EnsureElement to pick up associations
		/// and association ends.
		/// </summary>
		private PackageImpl ReadPackage(Type Package, EcoTypeSystemImpl SystemTypeInfo) 
		{
			PackageImpl Result = new PackageImpl(((MemberInfo)Package).Name, SystemTypeInfo);
			CustomAttributeCracker PackageAttributes = new CustomAttributeCracker(Package);
			Result.Id = PackageAttributes.UmlElement.Id;
			foreach (Object TempAttribute in PackageAttributes.MetaAttributes) 
			{
				UmlMetaAttributeAttribute MetaAttribute = TempAttribute as UmlMetaAttributeAttribute;
				if (System.String.Compare(MetaAttribute.Name, "ownedElement") == 0) 
				{
					// A missing or non-Type owned element aborts the whole conversion.
					if (((object)(MetaAttribute.Value) == null) || !(MetaAttribute.Value is Type)) 
						throw new InvalidOperationException(System.String.Format(CultureInfo.CurrentCulture, BoldHandlesConst.sInvalidOwnedElementAttribute, ((MemberInfo)Package).Name));
					Type ElementType = (Type)(MetaAttribute.Value);
					CustomAttributeCracker ElementAttributes = new CustomAttributeCracker(ElementType);
					if (System.String.Compare(ElementAttributes.UmlElement.MetaType, "Package") == 0) 
					{
						Result.AddPackage(ReadPackage(ElementType, SystemTypeInfo));
					}
					else 
					{
						// GetClassData returns null for a type without a UmlElement attribute, and
						// such a type cannot be owned by a package.
						ClassData AClassData = GetClassData(ElementType, SystemTypeInfo, ElementAttributes);
						if (AClassData == null)
							throw new InvalidOperationException(System.String.Format(CultureInfo.CurrentCulture, BoldHandlesConst.sTypeNotAnEcoClass, ElementType.FullName));
						Result.AddClass(AClassData.UmlClass);
						// An association class that carries its own association also contributes
						// that association to the package.
						if (AClassData.IsOldStyleAssociationClass) 
							Result.AddAssociation(AClassData.UmlClass.AssociationInfo);
						// Marks the class as reached through a package; DoConvert rejects every
						// converted class still unmarked.
						AClassData.FoundInPackage = true;
						// ConvertAssociationClass also put this type into fAssociationByType, so
						// it is listed here to keep the later package-membership count balanced.
						if (System.String.Compare(ElementAttributes.UmlElement.MetaType, "AssociationClass") == 0) 
							fPackageAssociations.Add(ElementType);
					}
				}
			}
			foreach (Object obj in PackageAttributes.TaggedValues)
			{
				UmlTaggedValueAttribute TaggedValue = obj as UmlTaggedValueAttribute;
				if (System.String.Compare(TaggedValue.Tag, Elrevia.Eco.UmlRt.EcoTaggedValues.RegionDefinitions.Tag) == 0) 
					SystemTypeInfo.TaggedValueImpl.SetValue(Elrevia.Eco.UmlRt.EcoTaggedValues.RegionDefinitions.Tag, Elrevia.Eco.UmlRt.EcoTaggedValues.RegionDefinitions.GetValue(SystemTypeInfo.TaggedValueImpl, "") + TaggedValue.Value);
			}
			Type[] NestedTypes = Package.GetNestedTypes(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
			for (int fori = 0; fori < ((NestedTypes != null) ? NestedTypes.Length : 0); fori++)
				EnsureElement(Result, NestedTypes[fori], new CustomAttributeCracker(NestedTypes[fori]), SystemTypeInfo);
			return Result;
		}
		
		/// <summary>
		/// Applies aggregation, changeability and multiplicity to the end. An "association" given
		/// as a Type is joined at once, at the stated index or at the first free end when the index
		/// is -1. A name is deferred to DoConvert.
		/// </summary>
		private void ReadAssociationEndUmlAttributes(MemberInfo m, CustomAttributeCracker Attributes, AssociationEndNormalImpl AssociationEnd, EcoTypeSystemImpl SystemTypeInfo) 
		{
			foreach (Object TempAttribute in Attributes.MetaAttributes) 
			{
				UmlMetaAttributeAttribute Attribute_ = TempAttribute as UmlMetaAttributeAttribute;
				if (System.String.Compare(Attribute_.Name, "aggregation") == 0) 
					AssociationEnd.set_Aggregation((AggregationKind)(Attribute_.Value));
				else if (System.String.Compare(Attribute_.Name, "changeability") == 0) 
					AssociationEnd.set_Changeability((ChangeableKind)(Attribute_.Value));
				else if (System.String.Compare(Attribute_.Name, "multiplicity") == 0) 
					AssociationEnd.set_Multiplicity(MultiplicityImpl.GetMultiplicity(GetAsString(Attribute_.Value)));
				else if (System.String.Compare(Attribute_.Name, "association") == 0)
				 {
					// A string or char value is a name. Only its last dotted segment is kept,
					// because associations are later found by their simple name; "Model.PersonCar"
					// becomes "PersonCar".
					if ((Attribute_.Value is string) || (Attribute_.Value is char)) 
						fUnresolvedAssociationEnds.Add(new AssociationLink(UnqualifiedName(GetAsString(Attribute_.Value)), AssociationEnd, Attribute_.Index));
					else 
					{
						UmlAssociationImpl NavigableEndAssociation = GetEnsuredAssociation ((Type)(Attribute_.Value), new CustomAttributeCracker((Type)(Attribute_.Value)), SystemTypeInfo);
						if (Attribute_.Index != -1) 
							NavigableEndAssociation.SetEnd(Attribute_.Index, AssociationEnd);
						else 
							NavigableEndAssociation.SetFirstFreeEnd(AssociationEnd);
					}
				}
			}
		}
		
		private static void ReadAttributeUmlAttributes(PropertyInfo p, CustomAttributeCracker Attributes, UmlAttributeImpl Attr) 
		{
			foreach (Object TempAttribute in Attributes.MetaAttributes) 
			{
				UmlMetaAttributeAttribute Attribute_ = TempAttribute as UmlMetaAttributeAttribute;
				// The initial value is kept as OCL expression text and is not parsed here.
				if (System.String.Compare(Attribute_.Name, "initialValue") == 0) 
					Attr.InitialValue = new OclExpressionImpl(GetAsString(Attribute_.Value));
			}
		}
		
		/// <summary>
		/// Reads class constraints and the association an association class belongs to, linking
		/// class and association in both directions.
		/// </summary>
		private void ReadClassUmlAttributes(Type c, CustomAttributeCracker Attributes, UmlClassImpl aClass, EcoTypeSystemImpl SystemTypeInfo) 
		{
			foreach (Object TempAttribute in Attributes.MetaAttributes) 
			{
				UmlMetaAttributeAttribute Attribute_ = TempAttribute as UmlMetaAttributeAttribute;
				if (System.String.Compare(Attribute_.Name, "constraint") == 0) 
				{
					// Quotes are trimmed and the text splits at the first '=' only. For example,
					// "\"Valid=a=b\"" gives the name "Valid" and the expression "a=b", while text
					// without '=' gives an empty expression.
					string[] parts = GetAsString(Attribute_.Value).Trim('"').Split(new Char[] {'='}, 2);
					string Name = parts[0];
					string Expression = (parts.Length == 2) ? parts[1] : "";
					ConstraintImpl Constraint = new ConstraintImpl(Name, Expression, "", false);
					aClass.AddConstraint(Constraint, SystemTypeInfo);
				}
				else if (System.String.Compare(Attribute_.Name, "association") == 0) 
				{
					// A named association is linked later in DoConvert, while a Type is ensured
					// and linked immediately.
					if ((Attribute_.Value is string) || (Attribute_.Value is char)) 
						fUnresolvedAssociationClasses.Add(new AssociationClassLink(UnqualifiedName(GetAsString(Attribute_.Value)), aClass));
					else 
					{
						var AClassAssociation = GetEnsuredAssociation((Type)(Attribute_.Value), new CustomAttributeCracker((Type)(Attribute_.Value)), SystemTypeInfo);
						AClassAssociation.AssociationClassImpl = aClass;
						aClass.AssociationInfo = AClassAssociation;
					}
				}
			}
		}
		
		private static void ReadMethodUmlAttributes(MethodInfo mi, CustomAttributeCracker Attributes, MethodImpl Method) 
		{
			foreach (Object TempAttribute in Attributes.MetaAttributes) 
			{
				UmlMetaAttributeAttribute Attribute_ = TempAttribute as UmlMetaAttributeAttribute;
				// The value is unboxed directly, so it must be a boxed bool.
				if (System.String.Compare(Attribute_.Name, "isQuery") == 0)
					Method.set_IsQuery((bool)(Attribute_.Value));
			}
		}
		
		/// <summary>
		/// Adds a ParameterImpl for each reflected parameter and sets the return type.
		/// IsEcoCallable stays true only when no parameter is marked out and every parameter and
		/// return type resolves through ResolveType. This must run after every class is registered,
		/// since an unconverted class resolves to null.
		/// </summary>
		private void BuildParameters(MethodImpl Method) 
		{
			bool AllParametersStructEcoable = true;
			MethodInfo MethodInfo_ = Method.MethodInfo;
			ParameterInfo[] ParameterInfos = MethodInfo_.GetParameters();
			for (uint i = 0; i < ((ParameterInfos != null) ? ParameterInfos.Length : 0); i++) 
			{
				ParameterInfo ParameterReflectInfo = ParameterInfos[i];
				ParameterImpl BoldParam = new ParameterImpl(ParameterReflectInfo.Name);
				if (ParameterReflectInfo.IsOut) 
				{
					AllParametersStructEcoable = false;
					// An out parameter that is also marked in becomes InOut.
					if (ParameterReflectInfo.IsIn) 
						BoldParam.Kind = ParameterDirectionKind.InOut;
					else 
						BoldParam.Kind = ParameterDirectionKind.Out;
				}
				else 
				{
					BoldParam.Kind = ParameterDirectionKind.In;
				}
				BoldParam.Type_ = ResolveType(ParameterReflectInfo.ParameterType);
				if (BoldParam.Type_ == null)
				{
					AllParametersStructEcoable = false;
				}
				Method.AddParameter(BoldParam);
			}
			// A void method keeps no return type, and that alone does not clear IsEcoCallable.
			if (!Object.Equals(MethodInfo_.ReturnType, typeof(void))) 
			{
				Method.set_ReturnType(ResolveType(MethodInfo_.ReturnType));
				if (Method.get_ReturnType() == null)
					AllParametersStructEcoable = false;
			}
			Method.IsEcoCallable = AllParametersStructEcoable;
		}
		
		/// <summary>
		/// Returns the cached association, or converts t according to its metatype: "Association"
		/// gives a plain association and "AssociationClass" converts the whole class. Any other
		/// type throws.
		/// </summary>
		private UmlAssociationImpl GetEnsuredAssociation(Type t, CustomAttributeCracker Attributes, EcoTypeSystemImpl SystemTypeInfo) 
		{
			UmlAssociationImpl Result = GetAssociationByType(t);
			if (Result == null) 
			{
				// Associations are looked up by simple name, so two types with the same name in
				// different namespaces are rejected.
				if (SystemTypeInfo.Associations.GetItemByName(((MemberInfo)t).Name) != null)
					throw new InvalidOperationException(System.String.Format(CultureInfo.CurrentCulture, BoldHandlesConst.sDuplicateAssociationName, t.FullName, ((MemberInfo)t).Name));
				if (Attributes.UmlElement != null) 
				{
					if (System.String.Compare(Attributes.UmlElement.MetaType, "Association") == 0) 
						Result = ConvertAssociation(t, Attributes, SystemTypeInfo);
					else if (System.String.Compare(Attributes.UmlElement.MetaType, "AssociationClass") == 0) 
						Result = ConvertAssociationClass(t, Attributes, SystemTypeInfo).UmlClass.AssociationInfo;
				}
			}
			if (Result == null)
			{
				throw new InvalidOperationException(System.String.Format(CultureInfo.CurrentCulture, BoldHandlesConst.sTypenotAnEcoAssociation, t.FullName));
			}
			return Result;
		}
		
		/// <summary>
		/// Handles the nested types of a package. A standalone association-end type is queued
		/// against the association named in its meta attribute. An association type is registered,
		/// added to the package, and its own association-end nested types are queued. Other types
		/// are ignored.
		/// </summary>
		private void EnsureElement(PackageImpl Package, Type t, CustomAttributeCracker Attributes, EcoTypeSystemImpl SystemTypeInfo) 
		{
			if (Attributes.UmlElement != null) 
			{
				if (System.String.Compare(Attributes.UmlElement.MetaType, "AssociationEnd") == 0)
				{
					UmlAssociationImpl association = GetAssociationFromMetaAttribute(t, Attributes, SystemTypeInfo);
					fUnresolvedNonNaviagableAssociationEnds.Add(new NonNavigableAssociationEndData(t, Attributes, association));
				}
				else if (System.String.Compare(Attributes.UmlElement.MetaType, "Association") == 0) 
				{
					fPackageAssociations.Add(t);
					UmlAssociationImpl EnsuredAssociation = GetEnsuredAssociation(t, Attributes, SystemTypeInfo);
					Package.AddAssociation(EnsuredAssociation);
					Type[] NestedTypes = t.GetNestedTypes(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
					for (int fori = 0; fori < ((NestedTypes != null) ? NestedTypes.Length : 0); fori++)
					{
						Type NestedType = NestedTypes[fori];
						CustomAttributeCracker AssociationEndAttributes = new CustomAttributeCracker(NestedTypes[fori]);
						if ((AssociationEndAttributes.UmlElement != null) && (System.String.Compare(AssociationEndAttributes.UmlElement.MetaType, "AssociationEnd") == 0))
						{
							fUnresolvedNonNaviagableAssociationEnds.Add(new NonNavigableAssociationEndData(NestedType, AssociationEndAttributes, EnsuredAssociation));
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Accepts only a string or a boxed char; any other value makes the unboxing cast throw
		/// InvalidCastException.
		/// </summary>
		private static string GetAsString(Object value) 
		{
			string Result = (value is string) ? (string)(value) : ((char)(value)).ToString();
			return Result;
		}
		
		/// <summary>
		/// Returns the cached ClassData or converts c when it carries a UmlElement. A type without
		/// one, such as a plain base class, yields null.
		/// </summary>
		private ClassData GetClassData(Type c, EcoTypeSystemImpl SystemTypeInfo, CustomAttributeCracker Attributes) 
		{
			ClassData Result = GetClassDataByType(c);
			if ((Result == null) && (Attributes.UmlElement != null)) 
			{
				// Class names must be unique by simple name; the error reports both full type
				// names.
				if (SystemTypeInfo.TopSortedClasses.GetItemByName(((MemberInfo)c).Name) != null)
					throw new InvalidOperationException(System.String.Format(CultureInfo.CurrentCulture, BoldHandlesConst.sDuplicateClassName, c.FullName, ((IClassifier)(SystemTypeInfo.TopSortedClasses.GetItemByName(((MemberInfo)c).Name))).ObjectType.FullName));
				if (System.String.Compare(Attributes.UmlElement.MetaType, "AssociationClass") == 0) 
					Result = ConvertAssociationClass(c, Attributes, SystemTypeInfo);
				else 
					Result = ConvertClass(c, Attributes, SystemTypeInfo);
			}
			return Result;
		}
		
		private UmlClassImpl GetClass(Type c, EcoTypeSystemImpl SystemTypeInfo, CustomAttributeCracker Attributes) 
		{
			ClassData Data = GetClassData(c, SystemTypeInfo, Attributes);
			UmlClassImpl Result;
			if (Data != null)
				Result = Data.UmlClass;
			else 
				Result = null;
			return Result;
		}
		
		/// <summary>
		/// Copies each tagged value onto the element after trimming it. FormerNames is comma text,
		/// so each item is cut to its key part and the items are rejoined with commas. For example,
		/// items "Old=1" and "Older" become "Old,Older".
		/// </summary>
		private static void GetTaggedValues(MemberInfo e, CustomAttributeCracker Attributes, TModelElementImpl Element) 
		{
			foreach (Object TempAttribute in Attributes.TaggedValues)
			{
				UmlTaggedValueAttribute TaggedValue = TempAttribute as UmlTaggedValueAttribute;
				string valueString = TaggedValue.Value.Trim();
				if ((string.Compare(TaggedValue.Tag, UmlRt.EcoTaggedValues.FormerNames.Tag) == 0))
				{
					StringCollection list = CommaTextSupport.CommaTextToStringCollection(valueString);
					for (int i = 0; i < list.Count; i++)
					{
						list[i] = ExtractKeyPart(list[i]);
					}

					valueString = EcoSupport.SeparateStringCollection(list, ",", "", "");
				}
				Element.TaggedValueImpl.SetValue(TaggedValue.Tag, valueString);
				
			}
		}
		
		/// <summary>
		/// The class is registered and added to the type system before its superclass and members
		/// are read, so cycles through property types or self-references end at the cache. Only
		/// declared members are read; inherited ones belong to the superclass.
		/// </summary>
		private ClassData ConvertClass(Type c, CustomAttributeCracker Attributes, EcoTypeSystemImpl SystemTypeInfo) 
		{
			UmlClassImpl _class = new UmlClassImpl(((MemberInfo)(c)).Name, SystemTypeInfo);
			ClassData ClassDataStruct = new ClassData(_class, Attributes.StateMachines);
			fClassByType[c] = ClassDataStruct;
			_class.set_ObjectType(c);
			SystemTypeInfo.AddClass(_class);
			GetTaggedValues(c, Attributes, _class);
			_class.IsAbstract = c.IsAbstract;
			_class.Id = Attributes.UmlElement.Id;
			ReadClassUmlAttributes(c, Attributes, _class, SystemTypeInfo);
			// A base type that is not a model class gives a null superclass.
			_class.SetSuperClass(GetClass(c.BaseType, SystemTypeInfo, new CustomAttributeCracker(c.BaseType)));
			PropertyInfo[] Properties = c.GetProperties(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
			for (uint propertyIndex = 0; propertyIndex < ((Properties != null) ? Properties.Length : 0); propertyIndex++) 
			{
				PropertyInfo property = Properties[propertyIndex];
				CustomAttributeCracker attributes = new CustomAttributeCracker(property);
				if (attributes.UmlElement != null)
				{
					ConvertProperty(property, attributes, _class);
				}
			}

			MethodInfo[] Methods = c.GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
			for (uint methodIndex = 0; methodIndex < ((Methods != null) ? Methods.Length : 0); methodIndex++) 
			{
				MethodInfo method = Methods[methodIndex];
				CustomAttributeCracker attributes = new CustomAttributeCracker(method);
				if ((attributes.UmlElement != null) && !method.IsConstructor && !attributes.EcoAutoGenerated && !attributes.EcoAutoMaintained)
					ConvertMethod(method, attributes, _class);
			}

			return ClassDataStruct;
		}
		
		/// <summary>
		/// One type becomes both a class and its association. The flag tells ReadPackage to add the
		/// association to the package as well.
		/// </summary>
		private ClassData ConvertAssociationClass(Type ac, CustomAttributeCracker Attributes, EcoTypeSystemImpl SystemTypeInfo) 
		{
			ClassData Result = ConvertClass(ac, Attributes, SystemTypeInfo);
			UmlAssociationImpl Association_ = ConvertAssociation(ac, Attributes, SystemTypeInfo);
			Association_.AssociationClassImpl = Result.UmlClass;
			Result.UmlClass.AssociationInfo = Association_;
			Result.IsOldStyleAssociationClass = true;
			return Result;
		}
		
		private UmlAssociationImpl ConvertAssociation(Type a, CustomAttributeCracker Attributes, EcoTypeSystemImpl SystemTypeInfo) 
		{
			UmlAssociationImpl Result = new UmlAssociationImpl(((MemberInfo)a).Name, SystemTypeInfo);
			Result.set_Id(Attributes.UmlElement.Id);
			// An association class's tagged values were already copied onto its class by
			// ConvertClass, so only plain associations copy them here.
			if (System.String.Compare(Attributes.UmlElement.MetaType, "Association") == 0) 
				GetTaggedValues(a, Attributes, Result);
			fAssociationByType[a] = Result;
			return Result;
		}

		/// <summary>
		/// A property becomes a navigable association end if its type is a model class, or a
		/// collection whose UmlCollectionAttribute element type is a model class, or if it is
		/// marked AssociationEnd. Otherwise it becomes an attribute of a simple type. GetClass may
		/// convert the referenced class on demand.
		/// </summary>
		private void ConvertProperty(PropertyInfo p, CustomAttributeCracker Attributes, UmlClassImpl Class_) 
		{
			UmlClassImpl PropertyClass = GetClass(p.PropertyType, fEcoTypeSystemImpl, new CustomAttributeCracker(p.PropertyType));
			if (PropertyClass == null)
			{
				UmlCollectionAttribute CollectionAttribute = System.Attribute.GetCustomAttribute(p.PropertyType, typeof(UmlCollectionAttribute)) as UmlCollectionAttribute;
				if (CollectionAttribute != null) 
				{
					PropertyClass = GetClass(CollectionAttribute.ElementType, fEcoTypeSystemImpl, new CustomAttributeCracker(CollectionAttribute.ElementType));
				}
			}
			if ((PropertyClass != null) || ((Attributes.UmlElement != null) && (System.String.Compare(Attributes.UmlElement.MetaType, "AssociationEnd") == 0)))
			{
				AssociationEndNormalImpl EndAssociation = new AssociationEndNormalImpl(Class_, ((MemberInfo)p).Name);
				EndAssociation.PropertyInfo = p;
				EndAssociation.HasUserCode = CheckHasUserCode(Class_.get_ObjectType(), ((MemberInfo)p).Name, Attributes);
				EndAssociation.Id = Attributes.UmlElement.Id;
				EndAssociation.ClassImplOfOppositeEnd = PropertyClass;
				ConvertStructuralFeature(p, Attributes, EndAssociation);
				EndAssociation.set_IsNavigable(true);
				// Multiplicity and tagged values are set before the ordering check below, which
				// reads both.
				ReadAssociationEndUmlAttributes(p, Attributes, EndAssociation, fEcoTypeSystemImpl);
				// Ordering applies only to many-valued ends; a single end tagged Ordered stays
				// unordered.
				if (EcoTaggedValues.Ordered.GetValue(EndAssociation.TaggedValues, false) && !EndAssociation.get_Multiplicity().IsSingle)
					EndAssociation.OrderingKind = OrderingKind.Ordered;
				else
					EndAssociation.OrderingKind = OrderingKind.Unordered;
			}
			else 
			{
				IClassifier EnsuredSimpleType = fEcoTypeSystemImpl.GetEnsuredSimpleType(p.PropertyType);
				UmlAttributeImpl Attr = new UmlAttributeImpl(Class_, ((MemberInfo)p).Name, EnsuredSimpleType);
				Attr.Id = Attributes.UmlElement.Id;
				Attr.PropertyInfo = p;
				Attr.HasUserCode = CheckHasUserCode(Class_.get_ObjectType(), ((MemberInfo)p).Name, Attributes);
				ConvertStructuralFeature(p, Attributes, Attr);
				ReadAttributeUmlAttributes(p, Attributes, Attr);
			}
		}
		
		/// <summary>
		/// Visibility falls to protected for anything neither public nor private, which includes
		/// internal members. Parameters are deferred to DoConvert.
		/// </summary>
		private void ConvertMethod(MethodInfo mi, CustomAttributeCracker Attributes, UmlClassImpl Class_) 
		{
			MethodImpl Method = new MethodImpl(Class_, ((MemberInfo)mi).Name);
			Method.MethodInfo = mi;
			ReadMethodUmlAttributes(mi, Attributes, Method);
			GetTaggedValues(mi, Attributes, Method);
			if (mi.IsPublic)
				Method.set_Visibility(VisibilityKind.Public_);
			else if (mi.IsPrivate)
				Method.set_Visibility(VisibilityKind.Private_);
			else
				Method.set_Visibility(VisibilityKind.Protected_);
			fMethodsToScanForParameters.Add(Method);
		}
		
		/// <summary>
		/// The owner is the opposite-end class of whichever end is already set, checking end 0
		/// first. Multi is only the default, since meta attributes may override it. The end joins
		/// an association solely through its own "association" meta attribute, handled by
		/// ReadAssociationEndUmlAttributes.
		/// </summary>
		private void CreateNonnavigableAssociationEnd(Type t, CustomAttributeCracker EndAttributes, UmlAssociationImpl Association, EcoTypeSystemImpl SystemTypeInfo) 
		{
			UmlClassImpl OwnerClass;
			if (Association.Ends[0] != null)
				OwnerClass = Association.Ends[0].ClassImplOfOppositeEnd;
			else
				OwnerClass = Association.Ends[1].ClassImplOfOppositeEnd;
			AssociationEndNormalImpl EndAssociation = new AssociationEndNormalImpl(OwnerClass, ((MemberInfo)t).Name);
			GetTaggedValues(t, EndAttributes, EndAssociation);
			EndAssociation.set_Multiplicity(MultiplicityImpl.Multi);
			ReadAssociationEndUmlAttributes(t, EndAttributes, EndAssociation, SystemTypeInfo);
			EndAssociation.set_IsNavigable(false);
			EndAssociation.set_Visibility(VisibilityKind.Private_);
			EndAssociation.LoopbackIndex = -1;
		}
		
		/// <summary>
		/// Visibility follows the getter, including a non-public one. The loopback index comes from
		/// the UmlElement index.
		/// </summary>
		private static void ConvertStructuralFeature(PropertyInfo p, CustomAttributeCracker Attributes, UmlStructuralFeatureImpl Member) 
		{
			GetTaggedValues(p as MemberInfo, Attributes, Member);
			Member.LoopbackIndex = Attributes.UmlElement.Index;
			if (p.GetGetMethod(true).IsPublic)
				Member.set_Visibility(VisibilityKind.Public_);
			else if (p.GetGetMethod(true).IsPrivate)
				Member.set_Visibility(VisibilityKind.Private_);
			else
				Member.set_Visibility(VisibilityKind.Protected_);
		}
		
		/// <summary>
		/// A space type without EcoSpaceAttribute takes the name of a default-constructed
		/// attribute.
		/// </summary>
		private static string EnsuredModelName(EcoSpaceAttribute nameAttribute) 
		{
			if (nameAttribute == null)
				nameAttribute = new EcoSpaceAttribute();
			string Result = nameAttribute.Name;
			return Result;
		}
		
		/// <summary>
		/// The passes must run in this order. Packages register every association by name, named
		/// ends are placed, then non-navigable ends can find an existing end, and only then are
		/// missing ends filled in.
		/// </summary>
		private void DoConvert(Type ecoSpaceType) 
		{
			fClassByType = new Hashtable();
			fAssociationByType = new Hashtable();
			fPackageAssociations = new ArrayList();
			fUnresolvedAssociationEnds = new ArrayList();
			fUnresolvedNonNaviagableAssociationEnds = new ArrayList();
			fUnresolvedAssociationClasses = new ArrayList();
			fStateMachineLinks = new ArrayList();
			fMethodsToScanForParameters = new ArrayList();
			Attribute[] EcoSpacePackages = System.Attribute.GetCustomAttributes(ecoSpaceType, typeof(EcoSpacePackageAttribute));
			for (uint i = 0; i < ((EcoSpacePackages != null) ? EcoSpacePackages.Length : 0); i++) 
			{
				Attribute item = EcoSpacePackages[i];
				fEcoTypeSystemImpl.AddPackage(ReadPackage(((EcoSpacePackageAttribute)(item)).Package, fEcoTypeSystemImpl));
			}
			GetTaggedValues(ecoSpaceType, new CustomAttributeCracker(ecoSpaceType), fEcoTypeSystemImpl);
			foreach (Object TempAttribute in fUnresolvedAssociationEnds)
			{
				AssociationLink Link = TempAttribute as AssociationLink;
				UmlAssociationImpl Association_ = (UmlAssociationImpl)(fEcoTypeSystemImpl.Associations.GetItemByName(Link.Association));
				if (Association_ == null)
					throw new InvalidOperationException(System.String.Format(CultureInfo.CurrentCulture, BoldHandlesConst.sAssociationEndRefersToUnknownAssociation, ((TModelElementImpl)Link.AssociationEnd.OwningClass).Name, ((TModelElementImpl)Link.AssociationEnd).Name, Link.Association));
				// An explicit index 0 or 1 is used as given. Otherwise the end takes slot 0 when
				// it is empty and slot 1 when it is not.
				if ((Link.Index == 0) || (Link.Index == 1)) 
					Association_.SetEnd(Link.Index, Link.AssociationEnd);
				else if (((IAssociation)Association_)[0] == null)
					Association_.SetEnd(0, Link.AssociationEnd);
				else
					Association_.SetEnd(1, Link.AssociationEnd);
			}

			// Runs after named ends are placed so that CreateNonnavigableAssociationEnd can find
			// an owner at end 0 or end 1.
			foreach (Object TempAttribute in fUnresolvedNonNaviagableAssociationEnds)
			{
				NonNavigableAssociationEndData nData = TempAttribute as NonNavigableAssociationEndData;
				CreateNonnavigableAssociationEnd(nData.ElementType, nData.EndAttributes, nData.Association, fEcoTypeSystemImpl);
			}
			foreach (Object TempAttribute in fUnresolvedAssociationClasses)
			{
				AssociationClassLink Link = TempAttribute as AssociationClassLink;
				UmlAssociationImpl Association_ = (UmlAssociationImpl)(fEcoTypeSystemImpl.Associations.GetItemByName(Link.Association));
				if (Association_ == null)
					throw new InvalidOperationException(System.String.Format(CultureInfo.CurrentCulture, BoldHandlesConst.sClassRefersToUnknownAssociation, ((TModelElementImpl)Link.Class_).Name, Link.Association));
				Association_.AssociationClassImpl = Link.Class_;
				Link.Class_.AssociationInfo = Association_;
			}
			// Every association must end with exactly two ends. A missing end is made
			// non-navigable, many-valued and private to the model, named from the opposite end's
			// owner and role. For example, a Person end "Cars" yields "Person__Cars". An
			// association with neither end set is an error. The end is owned by the class at the
			// other side, or by the opposite end's owner where that class is not in the model.
			foreach (Object AnAssociation in fEcoTypeSystemImpl.AllAssociations)
			{
				UmlAssociationImpl Association_ = AnAssociation as UmlAssociationImpl;
				for (int AssociationEndIndex = 0; AssociationEndIndex < 2; AssociationEndIndex++)
				{
					AssociationEndNormalImpl assoicationEnd = Association_.Ends[AssociationEndIndex];
					AssociationEndNormalImpl opposite = Association_.Ends[1 - AssociationEndIndex];
					if (assoicationEnd == null)
					{
						if (opposite == null)
							throw new InvalidOperationException(System.String.Format(CultureInfo.CurrentCulture, BoldHandlesConst.sAssociationHasNoEnds, ((TModelElementImpl)(Association_)).Name));
						assoicationEnd = new AssociationEndNormalImpl(opposite.ClassImplOfOppositeEnd ?? opposite.OwningClass, ((TModelElementImpl)opposite.OwningClass).Name + "__" + ((TModelElementImpl)(opposite)).Name);
						assoicationEnd.set_Visibility(opposite.get_Visibility());
						assoicationEnd.set_Multiplicity(MultiplicityImpl.Multi);
						assoicationEnd.OrderingKind = OrderingKind.Unordered;
						assoicationEnd.set_Aggregation(AggregationKind.None);
						assoicationEnd.set_IsNavigable(false);
						assoicationEnd.LoopbackIndex = -1;
						Association_.SetEnd(AssociationEndIndex, assoicationEnd);
					}			
				}
			}
			// Classes pulled in only as base or property types, and never listed in a package, are
			// rejected here.
			foreach (Object item in fClassByType.Values)
			{
				ClassData CD = item as ClassData;
				if (!CD.FoundInPackage)
					throw new InvalidOperationException(System.String.Format(CultureInfo.CurrentCulture, BoldHandlesConst.sClassNotInIncludedPackage, CD.UmlClass.get_ObjectType().FullName, ecoSpaceType.FullName));
			}
			// The counts differ only when some association was converted through a reference
			// alone. Package-listed types are removed and the first remaining type is reported.
			// For example, a package listing A and B while an end refers to C leaves C, which
			// throws.
			if (fPackageAssociations.Count != fAssociationByType.Count)
			{
				foreach (Object item in fPackageAssociations)
				{
					Type Typ = item as Type;
					fAssociationByType.Remove(Typ);
				}
				foreach (Object item in fAssociationByType.Keys)
				{
					Type Typ = item as Type;
					throw new InvalidOperationException(System.String.Format(CultureInfo.CurrentCulture, BoldHandlesConst.sAssociationNotInIncludedPackage, Typ.FullName, ecoSpaceType.FullName));
				}
			}
			// Every class is now registered, so parameter and return types can resolve.
			foreach (Object item in fMethodsToScanForParameters)
			{
				MethodImpl M = item as MethodImpl;
				BuildParameters(M);
			}
			fEcoTypeSystemImpl.Ecoify();
			foreach (Object item in fClassByType.Values)
			{
				ClassData CD = item as ClassData;
				// State machines are read only after Ecoify has run on the finished model. The
				// first transport's name is passed along with the full transport list.
				if (CD.StateMachineTransports.Count > 0)
					TStateMachineReader.Read(((Internal.StateMachineTransport.NamedTransportElement)(((Internal.StateMachineTransport.StateMachineTransport)((CD.StateMachineTransports[0]))))).Name, CD.StateMachineTransports, CD.UmlClass);
			}
			fEcoTypeSystemImpl.PropagateStateMachines();
			StdTypeConverterInstaller.Install(fEcoTypeSystemImpl);
			DelphiTypeConverterInstaller.Install(fEcoTypeSystemImpl);
		}
		
		/// <summary>
		/// Returns a model class, else a simple type when the type is a valid Eco attribute type,
		/// else null, which BuildParameters treats as not callable.
		/// </summary>
		internal IClassifier ResolveType(Type t) 
		{
			ClassData Class_ = GetClassDataByType(t);
			IClassifier Result;
			if (Class_ != null) 
				Result = Class_.UmlClass;
			else if (UmlRtSupport.IsValidEcoAttributeType(t)) 
				Result = fEcoTypeSystemImpl.GetEnsuredSimpleType(t);
			else 
				Result = null;
			return Result;
		}
		
		/// <summary>
		/// Keeps the text after the last dot. For example, "A.B.C" gives "C", a name without a dot
		/// is returned unchanged, and a trailing dot gives "".
		/// </summary>
		internal string UnqualifiedName(string Name) 
		{
			int p = Name.LastIndexOf('.');
			string Result;
			if (p == -1) 
				Result = Name;
			else 
				Result = Name.Substring(p + 1);
			return Result;
		}
		
		/// <summary>
		/// An exception from DoConvert does not propagate; its text goes to InitializationError and
		/// the possibly partly built type system is still returned.
		/// </summary>
		public EcoTypeSystemImpl Convert(Type ecoSpaceType) 
		{
			fEcoTypeSystemImpl = new EcoTypeSystemImpl(EnsuredModelName(System.Attribute.GetCustomAttribute(ecoSpaceType, typeof(EcoSpaceAttribute)) as EcoSpaceAttribute));
			{
				try 
				{
					DoConvert(ecoSpaceType);
				}
				catch (Exception FailureException)
				{
					fEcoTypeSystemImpl.InitializationError(false, "Exception {0} thrown by ReflectionReader", new object[] { FailureException.ToString() });
				}
			}
			EcoTypeSystemImpl Result = fEcoTypeSystemImpl;
			return Result;
		}
		
		static ReflectionReader()
		{
			// Forces the static constructor of the named unit type to run before this class is
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldReflectionReader).TypeHandle);
		}
		
		/// <summary>
		/// Ensures the association given by the first "association" meta attribute, whose value
		/// must be a Type. A type with no such attribute throws.
		/// </summary>
		private UmlAssociationImpl GetAssociationFromMetaAttribute(Type t, CustomAttributeCracker Attributes, EcoTypeSystemImpl SystemTypeInfo)
		{
			foreach (Object TempAttribute in Attributes.MetaAttributes)
			{
				UmlMetaAttributeAttribute Attribute_ = TempAttribute as UmlMetaAttributeAttribute;
				if (System.String.Compare(Attribute_.Name, "association") == 0)
				{
					UmlAssociationImpl Result = GetEnsuredAssociation((Type)(Attribute_.Value), new  CustomAttributeCracker((Type)(Attribute_.Value)), SystemTypeInfo);
					return Result;
				}
			}
			throw new InvalidOperationException(System.String.Format(CultureInfo.CurrentCulture, BoldHandlesConst.sAssociationNotMarkedWithAttribute, t.FullName));
		}

		/// <summary>
		/// Takes the key from "Key=Value", so "Old=3" gives "Old". A leading '=' keeps the rest, so
		/// "=Old" gives "Old". Text without '=' is returned unchanged.
		/// </summary>
		private static string ExtractKeyPart(string s)
		{
			int p = s.IndexOf('=');
			string Result;
			if (p == 0)
				Result = s.Substring(1);
			else if (p > 0)
				Result = s.Substring(0, p);
			else
				Result = s;
			return Result;
		}

	}
}
