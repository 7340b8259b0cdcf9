/*
 * Defines the service contract of an EcoSpace: an IEcoServiceProvider that also exposes typed
 * persistence, dirty-list, undo, type-system, OCL, object-factory and variable-factory services,
 * plus an UpdateDatabase call.
 */
namespace EvsaTo.JaldeNo
{
	using System.ComponentModel;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Persistence;
	using Elrevia.Data.Common;
	using Elrevia.Delphi;

	[TUnitName("EvsaTo.JaldeNo.IHireEcoSpace")]
	public interface IHireEcoSpace: IEcoServiceProvider
	{
		/// <summary>
		/// Browsable(false) keeps each of these service properties out of designer property grids.
		/// </summary>
		[Browsable(false)] IPersistenceService PersistenceService { get; }
		[Browsable(false)] IDirtyListService DirtyListService { get; }
		[Browsable(false)] IUndoService UndoService { get; }
		[Browsable(false)] ITypeSystemService TypeSystemService { get; }
		[Browsable(false)] IOclService OclService { get; }
		[Browsable(false)] IOclPsService OclPsService { get; }
		[Browsable(false)] IObjectFactoryService ObjectFactoryService { get; }
		[Browsable(false)] IVariableFactoryService VariableFactoryService { get; }
		void UpdateDatabase();
	}
}
