/*
 * Holds one command parameter: its name, value, direction, size, precision and scale, and two type
 * descriptions, the standard DbType and the provider's BdpType with a sub-type. The DbType-taking
 * constructors, the DbType setter and the Value setter all call InferBdpType. InferBdpType fills
 * BdpType from DbType only while BdpType is still Unknown, so inference never overwrites a BdpType
 * other than Unknown. The nested converter lets design-time serialization rebuild a parameter by
 * calling the twelve-argument constructor with the current field values. Clone copies the
 * properties through their setters, so the order of those assignments decides the copy's final
 * state.
 */
using System;
using System.Data;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Elrevia.Data.Common {
  [TypeConverterAttribute(typeof(BdpParameter.BdpParameterConverter))]
  public sealed class BdpParameter :
    MarshalByRefObject,
    IDbDataParameter,
    ICloneable
  {
    /// <summary>
    /// Gives design-time code serializers a way to write a parameter out as a call to a
    /// constructor.
    /// </summary>
    internal class BdpParameterConverter : TypeConverter
    {
      /// <summary>
      /// Reporting InstanceDescriptor as a target is what makes the serializer ask ConvertTo for a
      /// constructor call.
      /// </summary>
      public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
        if (destinationType == typeof(InstanceDescriptor))
          return true;
        return base.CanConvertTo(context, destinationType);
      }

      public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
                                       object value, Type destinationType) {
        if (destinationType == typeof(InstanceDescriptor)) {
          // The type list must match the twelve-argument constructor exactly, including
          // maxPrecision, or the lookup finds no constructor.
          System.Reflection.ConstructorInfo ctor = typeof(BdpParameter).GetConstructor(
            new Type[]{
                        typeof(string),typeof(BdpType),typeof(BdpType),typeof(int), typeof(ParameterDirection), 
                        typeof(bool), typeof(byte), typeof(byte), typeof(int), typeof(string), typeof(DataRowVersion), 
                        typeof(object)});

          BdpParameter bdpParameter = (BdpParameter)value;

          // Arguments are read from the private fields in the constructor's parameter order.
          // dbType is not among them, so a rebuilt parameter keeps dbType at its field default of
          // Object while bdpType comes across as stored.
          return new InstanceDescriptor(ctor, new object[]{bdpParameter.paramName, bdpParameter.bdpType, 
                                                            bdpParameter.bdpSubType, bdpParameter.size, bdpParameter.direction,
                                                            bdpParameter.isNullable, bdpParameter.precision, bdpParameter.scale, 
                                                            bdpParameter.maxPrecision, bdpParameter.sourceColumn, 
                                                            bdpParameter.sourceVersion, bdpParameter.paramVal});

        }
        return base.ConvertTo(context, culture, value, destinationType);
      }
    }

    public override string ToString() {
      return paramName; 
    }

    /// <summary>
    /// Starts at Object, so inference on a parameter whose DbType was never set yields
    /// BdpType.Object.
    /// </summary>
    private DbType       dbType       = DbType.Object;
    /// <summary>
    /// Unknown is the only state in which InferBdpType does anything.
    /// </summary>
    private BdpType      bdpType      = BdpType.Unknown;
    private BdpType      bdpSubType   = BdpType.Unknown;
    private object       paramVal     = null;
    private byte         precision    = 0;
    private byte         scale        = 0;
    /// <summary>
    /// The Precision setter also writes this field.
    /// </summary>
    private int          maxPrecision = 0;
    private int          size         = 0;
    private bool         isNullable   = false;
    private string       paramName    = "";
    private string       sourceColumn = "";
    private ParameterDirection direction = ParameterDirection.Input;
    private DataRowVersion      sourceVersion     = DataRowVersion.Current;    

    public BdpParameter() {}

    public BdpParameter(string parameterName, DbType dbtype)
    {
      this.paramName = parameterName;
      this.dbType = dbtype;

      // For example DbType.StringFixedLength gives BdpType.String with sub-type stFixed, and
      // DbType.Int32 gives BdpType.Int32.
      InferBdpType(this.DbType);
    }
    /// <summary>
    /// The BdpType-taking constructors skip inference, so dbType stays Object and the given BdpType
    /// is kept as is.
    /// </summary>
    public BdpParameter(string parameterName, BdpType Bdptype) {
      this.paramName = parameterName;
      this.bdpType = Bdptype;
    }
    public BdpParameter(string parameterName, BdpType Bdptype, BdpType subtype) {
      this.paramName = parameterName;
      this.bdpType = Bdptype;
      this.bdpSubType = subtype;
    }

    public BdpParameter(string parameterName, Object value)
    {
      this.paramName = parameterName;
      // Goes through the Value setter, so a non-null value already triggers inference from the
      // default DbType of Object.
      this.Value = value;

      // The value's runtime type is not examined, so with a null or non-null value alike this
      // constructor ends with BdpType.Object. If the Value setter already inferred, this call
      // finds BdpType set and returns.
      InferBdpType(this.DbType);
    }
    
    public BdpParameter(string parameterName, DbType dbtype, int size)
    {
      this.paramName = parameterName;
      this.dbType = dbtype;
      this.size = size;

      InferBdpType(this.DbType);
    }
    public BdpParameter(string parameterName, BdpType Bdptype, int size) {
      this.paramName = parameterName;
      this.bdpType = Bdptype;
      this.size = size;
    }
    public BdpParameter(string parameterName, BdpType Bdptype, BdpType subtype, int size) {
      this.paramName = parameterName;
      this.bdpType = Bdptype;
      this.bdpSubType = subtype;
      this.size = size;
    }

    public BdpParameter(string parameterName, DbType dbtype, string sourceColumn)
    {
      this.paramName = parameterName;
      this.dbType = dbtype;
      this.sourceColumn = sourceColumn;

      InferBdpType(this.DbType);
    }
    public BdpParameter(string parameterName, BdpType Bdptype, string sourceColumn) {
      this.paramName = parameterName;
      this.bdpType = Bdptype;
      this.sourceColumn = sourceColumn;
    }
    public BdpParameter(string parameterName, BdpType Bdptype, BdpType subtype, string sourceColumn) {
      this.paramName = parameterName;
      this.bdpType = Bdptype;
      this.bdpSubType = subtype;
      this.sourceColumn = sourceColumn;
    }

    public BdpParameter(string parameterName, DbType dbtype, int size, string sourceColumn)
    {
      this.paramName = parameterName;
      this.dbType = dbtype;
      this.size = size;
      this.sourceColumn = sourceColumn;

      InferBdpType(this.DbType);
    }
    public BdpParameter(string parameterName, BdpType Bdptype, int size, string sourceColumn) {
      this.paramName = parameterName;
      this.bdpType = Bdptype;
      this.size = size;
      this.sourceColumn = sourceColumn;
    }
    public BdpParameter(string parameterName, BdpType Bdptype, BdpType subtype, int size, string sourceColumn) {
      this.paramName = parameterName;
      this.bdpType = Bdptype;
      this.bdpSubType = subtype;
      this.size = size;
      this.sourceColumn = sourceColumn;
    }
    public BdpParameter(string parameterName, BdpType bdpType, BdpType bdpSubType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, Object value) {
      this.paramName = parameterName;
      this.bdpType = bdpType;
      this.bdpSubType = bdpSubType;
      this.size = size;
      this.direction = direction;
      this.isNullable = isNullable;
      this.precision = precision;
      this.scale = scale;
      this.sourceColumn = sourceColumn;
      this.sourceVersion = sourceVersion;
      this.paramVal = value;
  
    }
    /// <summary>
    /// The InstanceDescriptor built by the converter names this constructor.
    /// </summary>
    public BdpParameter(string parameterName, BdpType bdpType, BdpType bdpSubType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, int maxPrecision, string sourceColumn, DataRowVersion sourceVersion, Object value) {
      this.paramName = parameterName;
      this.bdpType = bdpType;
      this.bdpSubType = bdpSubType;
      this.size = size;
      this.direction = direction;
      this.isNullable = isNullable;
      this.precision = precision;
      this.scale = scale;
      this.maxPrecision = maxPrecision;
      this.sourceColumn = sourceColumn;
      this.sourceVersion = sourceVersion;
      this.paramVal = value;
    }

    [LocalizableCategory("Data"), Browsable(false), DefaultValue(DbType.String)]
    public DbType DbType 
    { 
      get { return dbType; } 
      set {
          dbType = value;
          // Once BdpType is set, a later DbType change leaves it alone: DbType Int32 and then
          // String keeps BdpType.Int32.
          InferBdpType(this.DbType);
      } 
    }

    [LocalizableDescription("BdpParameter.BdpType"),
     LocalizableCategory("Data"), DefaultValue(BdpType.Unknown)]
    public BdpType BdpType { 
      get { return bdpType; } 
      // Setting Unknown here lets the next DbType or non-null Value assignment infer the type
      // again.
      set { bdpType = value; } 
    }

    [LocalizableCategory("Data"), DefaultValue(BdpType.Unknown)]
    [LocalizableDescription("BdpParameter.BdpSubType")]
    public BdpType BdpSubType { 
      get { return bdpSubType; } 
      set { bdpSubType = value; } 
    }


    [LocalizableCategory("Data"), Browsable(false), DefaultValue((byte)0)]
    public byte Precision { 
      get { return precision; }
      // Setting Precision to 10 also makes MaxPrecision 10, so any different MaxPrecision must be
      // assigned after Precision.
      set { precision = value; maxPrecision = value; }
    }

    [LocalizableCategory("Data"), DefaultValue((byte)0)]
    [LocalizableDescription("BdpParameter.Scale")]
    public byte Scale { 
      get { return scale; }
      set { scale = value; }
    }

    [LocalizableCategory("Data"), DefaultValue(0)]
    [LocalizableDescription("BdpParameter.MaxPrecision")]
    public int MaxPrecision {
      get { return maxPrecision; }
      set { maxPrecision = value; }
    }

    [LocalizableCategory("Data"), DefaultValue(0)]
    [LocalizableDescription("BdpParameter.Size")]
    public int Size { 
      get { return size; } 
      set { size = value; } 
    }

    [LocalizableCategory("Data"), DefaultValue(ParameterDirection.Input)]
    [LocalizableDescription("BdpParameter.Direction")]
    public ParameterDirection Direction { 
      get { return direction; } 
      set { direction = value; } 
    }
    [LocalizableCategory("Data"), Browsable(false), DefaultValue(false)]
    public bool IsNullable { 
      get { return isNullable; } 
      set { isNullable = value; } 
    }

    [LocalizableDescription("BdpParameter.ParameterName")]
    public string ParameterName { 
      get { return paramName; } 
      set { paramName = value; } 
    }

    [LocalizableCategory("Data")]
    public string SourceColumn { 
      get { return sourceColumn; } 
      set { sourceColumn = value; } 
    }

    [LocalizableCategory("Data"), DefaultValue(DataRowVersion.Current)]
    public DataRowVersion SourceVersion { 
      get { return sourceVersion; } 
      set { sourceVersion = value; } 
    }

    [LocalizableCategory("Data"), DefaultValue(null)]
    [TypeConverterAttribute(typeof(StringConverter))]
	[LocalizableDescription("BdpParameter.Value")]
    public Object Value { 
      get { return paramVal; } 
      set { 
        this.paramVal = value; 
        // A null value leaves the type untouched.
        if(value != null)
          InferBdpType(this.DbType);
      } 
    }

    public Object Clone()
    {
      // The new instance starts from the parameterless constructor, so every field holds its
      // declared default before the copying below.
      BdpParameter objClone = (BdpParameter)Activator.CreateInstance(this.GetType());

      if(objClone != null)
      {
        objClone.ParameterName  = ParameterName;
        objClone.SourceColumn   = SourceColumn;
        objClone.Direction      = Direction;
        objClone.SourceVersion  = SourceVersion;
        // DbType is copied before BdpType and BdpSubType. The DbType setter may infer a type on
        // the fresh copy, and the two lines that follow then overwrite that with the source's
        // values.
        objClone.DbType         = DbType;
        objClone.BdpType          = this.BdpType;
        objClone.BdpSubType         = BdpSubType;
        // Precision is copied before MaxPrecision because its setter overwrites maxPrecision.
        // Reversed, the copy's MaxPrecision would equal Precision instead of the source's value.
        objClone.Precision      = Precision;
        objClone.MaxPrecision   = MaxPrecision;
        objClone.Scale          = Scale;
        // Only the reference is assigned, so the copy and the source share the same value object.
        // A non-null value can re-run inference if the copied BdpType is Unknown.
        objClone.Value          = Value;
        objClone.IsNullable     = IsNullable;
        objClone.Size           = Size;

        return objClone;
      }
      else
        return null;
    }
    
    /// <summary>
    /// Stores the value directly, without the inference that the Value setter performs.
    /// </summary>
    public void OutValue(Object value)
    {
      paramVal = value;
    }

    private void InferBdpType(DbType dbType)
    {
      // An explicitly chosen type is never replaced.
      if ( BdpType != BdpType.Unknown )
        return;
      
      switch ( dbType ) {
      case DbType.String:
        this.bdpType = BdpType.String;
        break;
      case DbType.Guid:
        this.bdpType = BdpType.Guid;
        break;
      // Fixed-length strings share the String type and are told apart only by the sub-type.
      case DbType.StringFixedLength:
        this.bdpType = BdpType.String;
        this.bdpSubType = BdpType.stFixed;
        break;
      case DbType.Boolean:
        this.bdpType = BdpType.Boolean;
        break;
      case DbType.Int16:
        this.bdpType = BdpType.Int16;
        break;
      case DbType.Int32:
        this.bdpType = BdpType.Int32;
        break;
      case DbType.Int64:
        this.bdpType = BdpType.Int64;
        break;
      case DbType.Single:
        this.bdpType = BdpType.Float;
        break;
      case DbType.Double:
        this.bdpType = BdpType.Double;
        break;
      case DbType.DateTime:
        this.bdpType = BdpType.DateTime;
        break;
      case DbType.Date:
        this.bdpType = BdpType.Date;
        break;
      case DbType.Time:
        this.bdpType = BdpType.Time;
        break;
      case DbType.Decimal:
        this.bdpType = BdpType.Decimal;
        break;
      case DbType.Object:
        this.bdpType = BdpType.Object;
        break;
      // Any DbType not listed above, such as Binary, leaves BdpType at Unknown.
      default:
        break;
      }
    }

  }
}
