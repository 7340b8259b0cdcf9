namespace Elrevia.Eco.UmlRt
{
	///<summary>
	/// <hr/>
	/// <b>Inherits from: </b><see cref="IDataType"/>
	///</summary>
	public interface IPrimitiveType : ISimpleType, IDataType
	{
	 /// <summary>
	 /// Runtime form of this type, which also offers assignment conversion.
	 /// </summary>
	 IEcoPrimitiveType EcoPrimitiveType
        {
            get;
        }
	}
}
