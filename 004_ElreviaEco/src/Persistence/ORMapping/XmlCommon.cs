/*
 * Holds the fixed element and attribute names of the OR mapping XML as string constants, plus a
 * StringWriter that reports UTF-8 as its encoding. XmlCommon is abstract and holds only constants.
 */
using System;
using System.Text;
using System.Xml.XPath;
using System.Xml.Serialization;
using Elrevia.Eco.Interfaces;
using System.IO;

namespace Elrevia.Eco.Persistence.ORMapping
{
    /// <summary>
    /// Element and attribute names used in the OR mapping XML.
    /// </summary>
    internal abstract class XmlCommon
    {
        // Element names.
        internal const string NodeName_Globals = "Globals";
        internal const string NodeName_ImplicitAliasInFeatures = "ImplicitAliasInFeatures";
        internal const string NodeName_ImplicitColumnInFeatures = "ImplicitColumnInFeatures";                
        internal const string NodeName_Classes =  "Classes"; 
        internal const string NodeName_ORMapping = "ORMapping";
        internal const string NodeName_Class =  "ClassDef"; 
        /// <summary>
        /// Attribute constants sit beside the elements they belong to. An element and an attribute
        /// may share one string, as "Table" and "Column" do, because XML keeps element and
        /// attribute names apart.
        /// </summary>
        internal const string AttributeName_SuperClass = "SuperClass";
        internal const string AttributeName_Name = "Name";
        internal const string NodeName_Alias =  "AliasDef"; 
        internal const string NodeName_Database =  "Database"; 
        internal const string NodeName_Table =  "Table"; 
        internal const string NodeName_Column = "Column";
        internal const string NodeName_Index =  "Index"; 
        internal const string NodeName_ForeignKey =  "ForeignKey"; 
        internal const string AttributeName_ForeignColumns =  "ForeignColumns"; 
        internal const string AttributeName_AllowImplicitDefinitions = "AllowImplicitDefinitions";
        internal const string AttributeName_Table = "Table";
        internal const string AttributeName_Database = "Database";
        internal const string AttributeName_IsMainAlias = "IsMainAlias";

        /// <summary>
        /// The values are XML names and XML names are case-sensitive, so spellings such as
        /// "AllowNULL" and "IsAutoInc" must match exactly.
        /// </summary>
        internal const string AttributeName_Type = "Type";
        internal const string AttributeName_IsCaseSensitive = "IsCaseSensitive";
        internal const string AttributeName_IsUnique = "IsUnique";
        internal const string AttributeName_IsPrimary = "IsPrimary";
        internal const string AttributeName_IsDescending = "IsDescending";
        internal const string AttributeName_DefaultValue = "DefaultValue";

        internal const string AttributeName_ExtentRequiresDiscriminator = "ExtentRequiresDiscriminator";
        internal const string AttributeName_ContainsStartTime = "ContainsStartTime";
        internal const string AttributeName_ContainsStopTime = "ContainsStopTime";


        internal const string NodeName_KeyDef = "KeyDef";
        internal const string AttributeName_Signature = "Signature";
        internal const string AttributeName_IsId = "IsId";
        internal const string AttributeName_KeyMapper = "KeyMapper";

        internal const string NodeName_KeyImpl = "KeyImpl";
        internal const string AttributeName_AutoInc = "IsAutoInc";

        internal const string NodeName_KeyColumn = "KeyColumn";
        internal const string NodeName_DiscriminatorColumn = "DiscriminatorColumn";
        internal const string NodeName_ConstantColumn = "ConstantColumn";
        internal const string AttributeName_Column = "Column";
        internal const string AttributeName_Value = "Value";

        /// <summary>
        /// Some constant names differ from their text: NodeName_TypeDiscriminatorDef is
        /// "DiscriminatorDef" and NodeName_TypeCondition is "DiscriminatorValue". The string, not
        /// the constant's name, is what appears in the XML.
        /// </summary>
        internal const string NodeName_TypeDiscriminatorDef = "DiscriminatorDef";
        internal const string AttributeName_Alias = "Alias";
        internal const string NodeName_TypeCondition = "DiscriminatorValue";
        internal const string AttributeName_IsFinal = "IsFinal";


        internal const string NodeName_TypeDiscriminatorImpl = "DiscriminatorImpl";
        
        internal const string AttributeName_Parent = "Parent";
        internal const string AttributeName_Local = "Local";

        
        internal const string NodeName_Attribute = "AttributeDef";
        internal const string AttributeName_AttributeMapper = "AttributeMapper";
        internal const string AttributeName_Columns = "Columns";
        internal const string AttributeName_AllowNull = "AllowNULL";
        internal const string AttributeName_Length = "Length";
        internal const string AttributeName_Pseudo = "IsPseudo";
        
        internal const string NodeName_SingleLink = "SingleLinkDef";
        internal const string AttributeName_Key = "Key";
        internal const string AttributeName_OrderColumn = "OrderColumn";
        internal const string AttributeName_Mandatory = "Mandatory";
        internal const string AttributeName_IsConstrained = "IsConstrained";
    }

    /// <summary>
    /// StringWriter reports UTF-16 as its Encoding by default. Overriding it makes an XmlWriter
    /// that writes into this writer declare encoding "utf-8", although the text it holds is still
    /// an ordinary .NET string.
    /// </summary>
    internal class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding
        {
            get
            {
                return Encoding.UTF8;
            }
        }
    }
}
