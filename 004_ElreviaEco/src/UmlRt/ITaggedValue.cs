namespace Elrevia.Eco.UmlRt
{
///<summary>
/// Tagged Value is a representation of custome data 
///</summary>
public interface ITaggedValue 
 {
	/// <summary>
	/// property that specifies the name of the tagged value.
	/// </summary>
	string Tag
	{
		// The tag is the key; Value holds its data as a string.
		get;
	}
	
	/// <summary>
	/// property that specifies the value of the tagged value.
	/// </summary>
	string Value
	{
		// Stored as a string, so callers must convert it to other types themselves.
		get;
	}

}

}
