/*
 * Single-method contract that turns one object value into another.
 */
namespace Elrevia.Eco.UmlRt
{
	using System;

	public interface ITypeConverter
	{
		object Convert(object value);
	}
}
