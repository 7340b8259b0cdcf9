namespace Elrevia.Eco.Services
{
	/// <summary>
	/// Type inference of OCL expressions, without evaluating them.
	/// </summary>
	public interface IOclTypeService : ITypeService
	{
	}

	/// <summary>
	/// Type inference of OCL expressions that run in the database.
	/// </summary>
	public interface IOclPsTypeService : ITypeService
	{
	}

	/// <summary>
	/// Type inference of action language expressions.
	/// </summary>
	public interface IActionLanguageTypeService : ITypeService
	{
	}
}
