using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using Elrevia.Eco.Diagnostics;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Globalization;
using System.Globalization;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Windows.Forms;

namespace Elrevia.Eco.Windows.Forms
{
	/// <summary>
	/// WinFormDequeuer provides a static methods to control the Active property.
	/// </summary>
	public abstract class WinFormDequeuer
	{
		/// <summary>
		/// Guards only the subscribe and unsubscribe step of the Active setter. Reads of Active
		/// never take this lock.
		/// </summary>
		private static readonly object m_ActiveLock = new object();
		/// <summary>
		/// Mirrors whether OnIdle is currently attached to Application.Idle. It starts false, so
		/// nothing is attached until Active is first set to true.
		/// </summary>
		private static bool m_Active;

		/// <summary>
		/// Runs each time the Windows Forms message loop runs out of messages. It must stay cheap
		/// and must not throw, because it runs on the UI thread between user inputs.
		/// </summary>
		private static void OnIdle(object sender, EventArgs args)
		{
			// Binding lists are brought up to date here, after input is handled, rather than on
			// every change. Several changes made in one burst of messages then lead to a single
			// refresh.
			Elrevia.Eco.Handles.ElementHandle.EnsureAllBindingLists();
		}

		/// <summary>
		/// Controls whether the Elrevia.Eco.Handles.ElementHandle.EnsureAllBindingLists()
		/// should be called OnIdle. 
		/// </summary>
		public static bool Active 
		{
			// Returns the last value stored by the setter, without taking the lock. A reader
			// racing a setter on another thread may still see the old value.
			get { return m_Active; }
			// Setting the same value again does nothing. Turning it on twice never attaches OnIdle
			// twice, and turning it off when it is already off never tries to detach anything.
			set 
			{
				// This first check skips the lock in the common case where the value has not
				// changed.
				if (value != m_Active)
				{
					// The lock makes the test, the subscription change and the flag update one
					// step. Without it, two threads setting true at the same moment could both
					// pass the outer check and attach OnIdle twice. EnsureAllBindingLists would
					// then run twice per idle.
					lock (m_ActiveLock) 
					{
						// The value is checked again inside the lock because another thread may
						// have changed m_Active between the outer check and getting the lock.
						if (value != m_Active) 
						{
							// Application.Idle is tied to the message loop of the thread that adds
							// or removes the handler. Set Active on the UI thread whose loop
							// should do the refreshing, and clear it on that same thread.
							// Otherwise the removal will not find the handler that was added.
							if (value) 
								Application.Idle += new EventHandler(OnIdle);
							else
								Application.Idle -= new EventHandler(OnIdle);
							// The flag is updated only after the event has been attached or
							// detached. If that call throws, m_Active keeps its old value and
							// still matches the real subscription.
							m_Active = value;
						}
					}
				}
			}
		}
	}
}
namespace Elrevia.Eco.Windows.Forms
{
  using global::System;
  using global::System.Resources;
  using global::System.Globalization;
  using global::Elrevia.Eco.Globalization;
  
  /// <summary>
  /// String resource for the resource file 'Elrevia.Eco.Windows.Forms.Forms.StringRes.resx'.
  /// </summary>
  /// <remarks>
  /// The string resource contains the strings/texts from the 'Elrevia.Eco.Windows.Forms.Forms.StringRes.resx' file.
  /// </remarks>
  public sealed class FormsStringRes : StringResources
  {
    
    // Don't think about using this method!! It is implementation
    // specific and will be changed in future. Use properties which is type safe!
    internal static string InternalGetString(string key)
    {
      // Every property below goes through this method, looking the key up in the resources of
      // FormsStringRes. Each key string must exactly match an entry name in the resource file. The
      // code does not check here for a misspelt or missing key.
      return GetString(typeof(FormsStringRes), key);
    }
    
    /// <summary>
    /// Localized resource string for 'Presentation'.
    /// </summary>
    public static string sCategoryPresentation
    {
      // Each property reads the resource again on every access instead of caching it. The text
      // therefore follows the UI culture in effect when the property is read, not when the class
      // was loaded.
      get { return InternalGetString("sCategoryPresentation"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Connections'.
    /// </summary>
    public static string sCategoryConnections
    {
      get { return InternalGetString("sCategoryConnections"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Eco GUI'.
    /// </summary>
    public static string sCategoryEcoGui
    {
      get { return InternalGetString("sCategoryEcoGui"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Eco List Action'.
    /// </summary>
    public static string sCategoryEcoListAction
    {
      get { return InternalGetString("sCategoryEcoListAction"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Extender Enabled'.
    /// </summary>
    public static string sPropertyExtenderEnabled
    {
      get { return InternalGetString("sPropertyExtenderEnabled"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Behaviour'.
    /// </summary>
    public static string sCategoryBehaviour
    {
      get { return InternalGetString("sCategoryBehaviour"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Eco Auto Form'.
    /// </summary>
    public static string sPropertyEcoAutoForm
    {
      get { return InternalGetString("sPropertyEcoAutoForm"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Extender Member Visibility'.
    /// </summary>
    public static string sPropertyExtenderMemberVisibility
    {
      get { return InternalGetString("sPropertyExtenderMemberVisibility"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Eco Auto From Read Only'.
    /// </summary>
    public static string sPropertyEcoAutoFormReadOnly
    {
      get { return InternalGetString("sPropertyEcoAutoFormReadOnly"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Extender Container Reusage'.
    /// </summary>
    public static string sPropertyExtenderContainerReusage
    {
      get { return InternalGetString("sPropertyExtenderContainerReusage"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Extender Show Modal'.
    /// </summary>
    public static string sPropertyExtenderShowModal
    {
      get { return InternalGetString("sPropertyExtenderShowModal"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Eco Drop target'.
    /// </summary>
    public static string sPropertyEcoDropTarget
    {
      get { return InternalGetString("sPropertyEcoDropTarget"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Eco Drag source'.
    /// </summary>
    public static string sPropertyEcoDragSource
    {
      get { return InternalGetString("sPropertyEcoDragSource"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Eco List Action'.
    /// </summary>
    public static string sPropertyEcoListAction
    {
      get { return InternalGetString("sPropertyEcoListAction"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Caption_Add'.
    /// </summary>
    public static string sPropertyCaptionAdd
    {
      get { return InternalGetString("sPropertyCaptionAdd"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Caption_Delete'.
    /// </summary>
    public static string sPropertyCaptionDelete
    {
      get { return InternalGetString("sPropertyCaptionDelete"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Caption_MovePrevious'.
    /// </summary>
    public static string sPropertyCaptionMovePrev
    {
      get { return InternalGetString("sPropertyCaptionMovePrev"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Caption_MoveNext'.
    /// </summary>
    public static string sPropertyCaptionMoveNext
    {
      get { return InternalGetString("sPropertyCaptionMoveNext"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Caption_MoveFirst'.
    /// </summary>
    public static string sPropertyCaptionMoveFirst
    {
      get { return InternalGetString("sPropertyCaptionMoveFirst"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Caption_MoveLast'.
    /// </summary>
    public static string sPropertyCaptionMoveLast
    {
      get { return InternalGetString("sPropertyCaptionMoveLast"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Caption_Unlink'.
    /// </summary>
    public static string sPropertyCaptionUnlink
    {
      get { return InternalGetString("sPropertyCaptionUnlink"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Caption_Reload'.
    /// </summary>
    public static string sPropertyCaptionReload
    {
      get { return InternalGetString("sPropertyCaptionReload"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Caption_ShowAutoForm'.
    /// </summary>
    public static string sPropertyCaptionShowAutoForm
    {
      get { return InternalGetString("sPropertyCaptionShowAutoForm"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Caption_MoveUp'.
    /// </summary>
    public static string sPropertyCaptionMoveUp
    {
      get { return InternalGetString("sPropertyCaptionMoveUp"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Caption MoveDown'.
    /// </summary>
    public static string sPropertyCaptionMoveDown
    {
      get { return InternalGetString("sPropertyCaptionMoveDown"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Caption_Action'.
    /// </summary>
    public static string sPropertyCaptionAction
    {
      get { return InternalGetString("sPropertyCaptionAction"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Unlink_confirmation'.
    /// </summary>
    public static string sPropertyUnlinkQuestion
    {
      get { return InternalGetString("sPropertyUnlinkQuestion"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Delete_confirmation'.
    /// </summary>
    public static string sPropertyDeleteQuestion
    {
      get { return InternalGetString("sPropertyDeleteQuestion"); }
    }
    
    /// <summary>
    /// Localized resource string for 'OCL_for_Action'.
    /// </summary>
    public static string sPropertyActionOcl
    {
      get { return InternalGetString("sPropertyActionOcl"); }
    }
    
    /// <summary>
    /// Localized resource string for 'OCL_for_Visible'.
    /// </summary>
    public static string sPropertyVisibleOcl
    {
      get { return InternalGetString("sPropertyVisibleOcl"); }
    }
    
    /// <summary>
    /// Localized resource string for 'OCL_for_Enabled'.
    /// </summary>
    public static string sPropertyEnabledOcl
    {
      get { return InternalGetString("sPropertyEnabledOcl"); }
    }
    
    /// <summary>
    /// Localized resource string for 'ERROR: Root is not set'.
    /// </summary>
    public static string sErrorNotRooted
    {
      get { return InternalGetString("sErrorNotRooted"); }
    }
    
    /// <summary>
    /// Localized resource string for 'ERROR: Root is not Active'.
    /// </summary>
    public static string sErrorRootInactive
    {
      get { return InternalGetString("sErrorRootInactive"); }
    }
    
    /// <summary>
    /// Localized resource string for 'ERROR: EcoSpace is not set.'.
    /// </summary>
    public static string sErrorEcoSpaceNotSet
    {
      get { return InternalGetString("sErrorEcoSpaceNotSet"); }
    }
    
    /// <summary>
    /// Localized resource string for 'ERROR: System is not Active.
	///(string.Format is offended by the curly braces)'.
    /// </summary>
    public static string sErrorSystemInactive
    {
      // This text is returned as is and is never passed to string.Format. Curly braces in it are
      // therefore shown literally and cannot cause a FormatException.
      get { return InternalGetString("sErrorSystemInactive"); }
    }
    
    /// <summary>
    /// Localized resource string for '--CM_OnPropertyChange() has been called
	///   manually. It should only be called from the ECO MC.--'.
    /// </summary>
    public static string sCMNotConnectedToElementHandle
    {
      // This is a plain message with no placeholders, so literal characters in the resource text
      // reach the caller unchanged.
      get { return InternalGetString("sCMNotConnectedToElementHandle"); }
    }
    
    /// <summary>
    /// Localized resource string for '--Trying to call OnPropertyChange in MC
	///   but the property handle has no list--'.
    /// </summary>
    public static string sHandleHasNoList
    {
      get { return InternalGetString("sHandleHasNoList"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Add'.
    /// </summary>
    public static string sCaptionAdd
    {
      get { return InternalGetString("sCaptionAdd"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Delete'.
    /// </summary>
    public static string sCaptionDelete
    {
      get { return InternalGetString("sCaptionDelete"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Next'.
    /// </summary>
    public static string sCaptionMoveNext
    {
      get { return InternalGetString("sCaptionMoveNext"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Previous'.
    /// </summary>
    public static string sCaptionMovePrev
    {
      get { return InternalGetString("sCaptionMovePrev"); }
    }
    
    /// <summary>
    /// Localized resource string for 'First'.
    /// </summary>
    public static string sCaptionMoveFirst
    {
      get { return InternalGetString("sCaptionMoveFirst"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Last'.
    /// </summary>
    public static string sCaptionMoveLast
    {
      get { return InternalGetString("sCaptionMoveLast"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Up'.
    /// </summary>
    public static string sCaptionMoveUp
    {
      get { return InternalGetString("sCaptionMoveUp"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Down'.
    /// </summary>
    public static string sCaptionMoveDown
    {
      get { return InternalGetString("sCaptionMoveDown"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Unlink'.
    /// </summary>
    public static string sCaptionUnlink
    {
      get { return InternalGetString("sCaptionUnlink"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Reload'.
    /// </summary>
    public static string sCaptionReload
    {
      get { return InternalGetString("sCaptionReload"); }
    }
    
    /// <summary>
    /// Localized resource string for 'AutoForm'.
    /// </summary>
    public static string sCaptionShowAutoForm
    {
      get { return InternalGetString("sCaptionShowAutoForm"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Action'.
    /// </summary>
    public static string sCaptionAction
    {
      get { return InternalGetString("sCaptionAction"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Unlink?'.
    /// </summary>
    public static string sUnlinkQuestion
    {
      get { return InternalGetString("sUnlinkQuestion"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Delete?'.
    /// </summary>
    public static string sDeleteQuestion
    {
      get { return InternalGetString("sDeleteQuestion"); }
    }
    
    /// <summary>
    ///  Role Handle not set
    /// </summary>
    public static string sHandleNotSet
    {
      get { return InternalGetString("sHandleNotSet"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Root Handle'.
    /// </summary>
    public static string sPropertyRootHandle
    {
      get { return InternalGetString("sPropertyRootHandle"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Cannot reload an object which is dirty'.
    /// </summary>
    public static string sCannotReloadDirtyObject
    {
      get { return InternalGetString("sCannotReloadDirtyObject"); }
    }
    
    /// <summary>
    /// Localized resource string for 'BindingContext cannot be linked to itself'.
    /// </summary>
    public static string sCannotLinkBindingContextToSelf
    {
      get { return InternalGetString("sCannotLinkBindingContextToSelf"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Update Database...'.
    /// </summary>
    public static string sPropertyCaptionUpdateDatabase
    {
      get { return InternalGetString("sPropertyCaptionUpdateDatabase"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Und&xo'.
    /// </summary>
    public static string sPropertyCaptionUndo
    {
      // The resource text is returned unchanged. Any ampersand in it is left for the menu or
      // button that shows it to interpret.
      get { return InternalGetString("sPropertyCaptionUndo"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Re&xdo'.
    /// </summary>
    public static string sPropertyCaptionRedo
    {
      get { return InternalGetString("sPropertyCaptionRedo"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Set Chec&xkpoint'.
    /// </summary>
    public static string sPropertyCaptionSetCheckpoint
    {
      get { return InternalGetString("sPropertyCaptionSetCheckpoint"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Toggle Active...'.
    /// </summary>
    public static string sPropertyCaptionToggleActive
    {
      get { return InternalGetString("sPropertyCaptionToggleActive"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Toggle Deactivate...'.
    /// </summary>
    public static string sPropertyCaptionToggleDeactivate
    {
      get { return InternalGetString("sPropertyCaptionToggleDeactivate"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Create Schema...'.
    /// </summary>
    public static string sPropertyCaptionCreateSchema
    {
      get { return InternalGetString("sPropertyCaptionCreateSchema"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Evolve Schema'.
    /// </summary>
    public static string sPropertyCaptionEvolveSchema
    {
      get { return InternalGetString("sPropertyCaptionEvolveSchema"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Show Debugger...'.
    /// </summary>
    public static string sPropertyCaptionShowDebugger
    {
      get { return InternalGetString("sPropertyCaptionShowDebugger"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Update Database Scheme'.
    /// </summary>
    public static string sUpdateDatabase
    {
      get { return InternalGetString("sUpdateDatabase"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Undo'.
    /// </summary>
    public static string sCaptionUndo
    {
      get { return InternalGetString("sCaptionUndo"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Redo'.
    /// </summary>
    public static string sCaptionRedo
    {
      get { return InternalGetString("sCaptionRedo"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Set Checkpoint'.
    /// </summary>
    public static string sCaptionSetCheckpoint
    {
      get { return InternalGetString("sCaptionSetCheckpoint"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Toggle Active'.
    /// </summary>
    public static string sCaptionToggleActive
    {
      get { return InternalGetString("sCaptionToggleActive"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Toggle Deactivate'.
    /// </summary>
    public static string sCaptionToggleDeactivate
    {
      get { return InternalGetString("sCaptionToggleDeactivate"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Create Schema'.
    /// </summary>
    public static string sCaptionCreateSchema
    {
      get { return InternalGetString("sCaptionCreateSchema"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Evolve Schema'.
    /// </summary>
    public static string sCaptionEvolveSchema
    {
      get { return InternalGetString("sCaptionEvolveSchema"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Show Debugger'.
    /// </summary>
    public static string sCaptionShowDebugger
    {
      get { return InternalGetString("sCaptionShowDebugger"); }
    }
    
    /// <summary>
    /// Localized resource string for 'ElementHandle'.
    /// </summary>
    public static string sPropertyActionExtenderElementHandle
    {
      get { return InternalGetString("sPropertyActionExtenderElementHandle"); }
    }
    
    /// <summary>
    /// Localized resource string for 'ERROR: System is active'.
    /// </summary>
    public static string sErrorSystemActive
    {
      get { return InternalGetString("sErrorSystemActive"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Creation aborted'.
    /// </summary>
    public static string sCreationAborted
    {
      get { return InternalGetString("sCreationAborted"); }
    }
    
    /// <summary>
    /// Localized resource string for 'D&xatabase Upgrade'.
    /// </summary>
    public static string sEvolutionCaption
    {
      get { return InternalGetString("sEvolutionCaption"); }
    }
    
    /// <summary>
    /// Localized resource string for '-- {0}: Starting update. Target DB: {1} --'.
    /// </summary>
    public static string sLogStart(object param0, object param1)
    {
      // The template comes from the localized resource, but the arguments are formatted with the
      // invariant culture. A translated text must still contain placeholders {0} and {1}. A
      // placeholder numbered above {1}, or an unpaired curly brace, makes string.Format throw a
      // FormatException at run time.
      return string.Format(
        CultureInfo.InvariantCulture, 
        InternalGetString("sLogStart"), 
        new object[] {
          param0, 
          param1});
    }
    
    /// <summary>
    /// Localized resource string for '{0}: Done. ({1} seconds)'.
    /// </summary>
    public static string sLogDone(object param0, object param1)
    {
      // The argument values are formatted with the invariant culture, whatever the user's culture
      // is. For example, an elapsed time of 1.5 passed as param1 appears as "1.5", never "1,5".
      // Both placeholders must survive in every translation, and param1 can be any object whose
      // ToString is acceptable.
      return string.Format(
        CultureInfo.InvariantCulture, 
        InternalGetString("sLogDone"), 
        new object[] {
          param0, 
          param1});
    }
    
    /// <summary>
    /// Localized resource string for 'Start DetectChanges()'.
    /// </summary>
    public static string sStartDetectChanges
    {
      get { return InternalGetString("sStartDetectChanges"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Failed. {0}'.
    /// </summary>
    public static string sFailedToDetectChanges(object param0)
    {
      // There is only one argument, so the resource text may use {0} only. A translation that adds
      // {1} throws a FormatException, because the argument array has a single element.
      return string.Format(
        CultureInfo.InvariantCulture, 
        InternalGetString("sFailedToDetectChanges"), 
        new object[] {
          param0});
    }
    
    /// <summary>
    /// Localized resource string for 'No db schema update needed.'.
    /// </summary>
    public static string sNoUpdateNeeded
    {
      get { return InternalGetString("sNoUpdateNeeded"); }
    }
    
    /// <summary>
    /// Localized resource string for 'You need to carefully review these statements. They may contain dangerous commands, possibly causing data loss and/or performance problems. Don't apply these statements to a production database unless you know exactly what you're doing!'.
    /// </summary>
    public static string sReviewChangesCarefully
    {
      get { return InternalGetString("sReviewChangesCarefully"); }
    }
    
    /// <summary>
    /// Localized resource string for 'The database was upgraded successfully'.
    /// </summary>
    public static string sDatabaseUpgradeSuccessful
    {
      get { return InternalGetString("sDatabaseUpgradeSuccessful"); }
    }
    
    /// <summary>
    /// Localized resource string for 'An error occurred while trying to create and execute the migration script for the {0} at {1}'.
    /// </summary>
    public static string sEvolutionFailed(object param0, object param1)
    {
      // Two arguments fill {0} and {1}. Translators may reorder the placeholders, since they are
      // matched by index and not by position in the text.
      return string.Format(
        CultureInfo.InvariantCulture, 
        InternalGetString("sEvolutionFailed"), 
        new object[] {
          param0, 
          param1});
    }
    
    /// <summary>
    /// Localized resource string for 'The statement(s) that were executed was/were:'.
    /// </summary>
    public static string sExecutedStatementsWere
    {
      get { return InternalGetString("sExecutedStatementsWere"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Evolution aborted'.
    /// </summary>
    public static string sEvolutionAborted
    {
      get { return InternalGetString("sEvolutionAborted"); }
    }
    
    /// <summary>
    /// Localized resource string for '&xClose'.
    /// </summary>
    public static string sCloseCaption
    {
      get { return InternalGetString("sCloseCaption"); }
    }
    
    /// <summary>
    /// Localized resource string for 'No action needed.'.
    /// </summary>
    public static string sNoActionNeeded
    {
      get { return InternalGetString("sNoActionNeeded"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Create a schema for at least one class first.'.
    /// </summary>
    public static string sNoTablesToSelectFrom
    {
      get { return InternalGetString("sNoTablesToSelectFrom"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Cleaning PS Aborted'.
    /// </summary>
    public static string sCleaningPSAborted
    {
      get { return InternalGetString("sCleaningPSAborted"); }
    }
    
    /// <summary>
    /// Localized resource string for '{0} - OCL Editor'.
    /// </summary>
    public static string sOclEditorCaptionWithContext(object param0)
    {
      // The argument is placed into the localized caption, for example a context named "Person"
      // with a template of "{0} - OCL Editor" gives "Person - OCL Editor". A null argument is
      // formatted as an empty string by string.Format, so the caption then starts with the
      // separator.
      return string.Format(
        CultureInfo.InvariantCulture, 
        InternalGetString("sOclEditorCaptionWithContext"), 
        new object[] {
          param0});
    }
    
    /// <summary>
    /// Localized resource string for '{0} - Action Language Editor'.
    /// </summary>
    public static string sActionLanguageEditorCaptionWithContext(object param0)
    {
      // This works the same way as sOclEditorCaptionWithContext, with one index-zero placeholder
      // and invariant-culture formatting of the argument.
      return string.Format(
        CultureInfo.InvariantCulture, 
        InternalGetString("sActionLanguageEditorCaptionWithContext"), 
        new object[] {
          param0});
    }
    
    /// <summary>
    /// Localized resource string for 'Expression is empty.'.
    /// </summary>
    public static string sEmptyExpression
    {
      get { return InternalGetString("sEmptyExpression"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Start class for the browser must be
	///set. You can set the starting class with property ContextType.'.
    /// </summary>
    public static string sNoContext
    {
      get { return InternalGetString("sNoContext"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Internal ocl error {0}'.
    /// </summary>
    public static string sInternalOclError(object param0)
    {
      // The argument is formatted with the invariant culture, so numbers inside an error object's
      // text do not change with the user's locale.
      return string.Format(
        CultureInfo.InvariantCulture, 
        InternalGetString("sInternalOclError"), 
        new object[] {
          param0});
    }
    
    /// <summary>
    /// Localized resource string for 'Syntax is ok.'.
    /// </summary>
    public static string sSyntaxIsOk
    {
      get { return InternalGetString("sSyntaxIsOk"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Current type of OCL is {0}'.
    /// </summary>
    public static string sCurrentType(object param0)
    {
      // Only {0} is filled, with a null argument formatted as an empty string. The template must
      // contain no other placeholders and no unpaired braces.
      return string.Format(
        CultureInfo.InvariantCulture, 
        InternalGetString("sCurrentType"), 
        new object[] {
          param0});
    }
    
    /// <summary>
    /// Localized resource string for 'Unknown'.
    /// </summary>
    public static string sUnknown
    {
      get { return InternalGetString("sUnknown"); }
    }
    
    /// <summary>
    /// Localized resource string for 'ERROR: Need to compile all Expressions'.
    /// </summary>
    public static string sNeedRecompile
    {
      get { return InternalGetString("sNeedRecompile"); }
    }
    
    /// <summary>
    /// Localized resource string for 'ERROR: Modelbuilder is not valid'.
    /// </summary>
    public static string sInvalidModel
    {
      get { return InternalGetString("sInvalidModel"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Classes'.
    /// </summary>
    public static string sNodeNameClasses
    {
      get { return InternalGetString("sNodeNameClasses"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Attributes'.
    /// </summary>
    public static string sNodeNameAttributes
    {
      get { return InternalGetString("sNodeNameAttributes"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Roles'.
    /// </summary>
    public static string sNodeNameRoles
    {
      get { return InternalGetString("sNodeNameRoles"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Methods'.
    /// </summary>
    public static string sNodeNameMethods
    {
      get { return InternalGetString("sNodeNameMethods"); }
    }
    
    /// <summary>
    /// Localized resource string for 'OCL operations'.
    /// </summary>
    public static string sNodeNameOcloperations
    {
      get { return InternalGetString("sNodeNameOcloperations"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Variables'.
    /// </summary>
    public static string sNodeNameVariables
    {
      get { return InternalGetString("sNodeNameVariables"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Triggers'.
    /// </summary>
    public static string sNodeNameTriggers
    {
      get { return InternalGetString("sNodeNameTriggers"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Triggers queries'.
    /// </summary>
    public static string sNodeNameTriggerqueries
    {
      get { return InternalGetString("sNodeNameTriggerqueries"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Cannot find binding context property in
	///ECONavigator or no property selected in designer'.
    /// </summary>
    public static string sCannotFindBindingContext
    {
      get { return InternalGetString("sCannotFindBindingContext"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Binding Context'.
    /// </summary>
    public static string sBindingContextControl
    {
      get { return InternalGetString("sBindingContextControl"); }
    }
    
    /// <summary>
    /// Localized resource string for 'OK'.
    /// </summary>
    public static string sConstraintsOk
    {
      get { return InternalGetString("sConstraintsOk"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Not ok'.
    /// </summary>
    public static string sConstraintsBroken
    {
      get { return InternalGetString("sConstraintsBroken"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Element has no constraints'.
    /// </summary>
    public static string sClassHasNoConstraints
    {
      get { return InternalGetString("sClassHasNoConstraints"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Methods'.
    /// </summary>
    public static string sMethodsTabCaption
    {
      get { return InternalGetString("sMethodsTabCaption"); }
    }
    
    /// <summary>
    /// Localized resource string for 'State'.
    /// </summary>
    public static string sStateTabCaption
    {
      get { return InternalGetString("sStateTabCaption"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Refresh Constraints'.
    /// </summary>
    public static string sRefreshConstraints
    {
      get { return InternalGetString("sRefreshConstraints"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Operation call failed'.
    /// </summary>
    public static string sOperationCallFailed
    {
      get { return InternalGetString("sOperationCallFailed"); }
    }
    
    /// <summary>
    /// Localized resource string for '{0}New'.
    /// </summary>
    public static string sCreateNewInstance(object param0)
    {
      // The argument is put directly in front of the localized suffix with no space, for example
      // "Person" and "{0}New" give "PersonNew". If a translation moves the placeholder, the
      // generated text changes the same way.
      return string.Format(
        CultureInfo.InvariantCulture, 
        InternalGetString("sCreateNewInstance"), 
        new object[] {
          param0});
    }
    
    /// <summary>
    /// Localized resource string for 'Expression is ok.'.
    /// </summary>
    public static string sExpressionIsOk
    {
      get { return InternalGetString("sExpressionIsOk"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Result type is: {0}'.
    /// </summary>
    public static string sResultTypeIs(object param0)
    {
      // One argument fills {0}. As with the other formatting members, invariant culture applies to
      // the value, while the words around it come from the current UI culture.
      return string.Format(
        CultureInfo.InvariantCulture, 
        InternalGetString("sResultTypeIs"), 
        new object[] {
          param0});
    }
    
    /// <summary>
    /// Localized resource string for 'Classes and OCL expressions'.
    /// </summary>
    public static string sClassesAndOcl
    {
      get { return InternalGetString("sClassesAndOcl"); }
    }
    
    /// <summary>
    /// Localized resource string for 'THERE ARE DIRTY OBJECTS!'.
    /// </summary>
    public static string sDirtyObjects
    {
      get { return InternalGetString("sDirtyObjects"); }
    }
    
    /// <summary>
    /// Localized resource string for 'Fatal error'.
    /// </summary>
    public static string sFatalError
    {
      get { return InternalGetString("sFatalError"); }
    }
    
    /// <summary>
    /// Localized resource string for '(undo/redo)'.
    /// </summary>
    public static string sUndoRedo
    {
      get { return InternalGetString("sUndoRedo"); }
    }
  }
}
namespace Elrevia.Eco.AutoContainers
{
	/// <summary>
	/// Visibility of instance members in object representation.
	/// </summary>
	public enum AutoContainerMemberVisibility
	{
		/// <summary>
		/// All members.
		/// </summary>
		AllMembers,
		/// <summary>
		/// Protected or higher visibility.
		/// </summary>
		ProtectedOrHigher,
		/// <summary>
		/// Public only.
		/// </summary>
		PublicOnly
	}

	/// <summary>
	/// Describes rules for reusing container.
	/// </summary>
	public enum ContainerReusage
	{
		/// <summary>
		/// Don't reuse container, create a new one for each instance.
		/// </summary>
		NeverReuse,
		/// <summary>
		/// Reuse container for all elements of a class.
		/// </summary>
		ReuseForClass,
		/// <summary>
		/// Reuse container for a particular element.
		/// </summary>
		ReuseForElement
	}
}
namespace Elrevia.Eco.AutoContainers
{
  using global::System;
  using global::System.Collections;
  using global::Elrevia.Eco.Handles;
  using global::Elrevia.Eco.ObjectRepresentation;
  using global::Elrevia.Eco.UmlRt;

	/// <summary>
	/// Interface for containers used with auto container service.
	/// </summary>
	public interface IAutoContainer
	{
		/// <summary>
		/// This method is called by the service just after the container has been created
		/// to set up all the standard stuff like data-binding of controls and setting of styles.
		/// </summary>
		void BuildControls(IElement element, AutoContainerArgs autoContainerArgs);

		/// <summary>
		/// This method is called by the service when it is time to hook up container's widgets.
		/// </summary>
		void HookUpGUI(EcoSpace ecoSpace, IElement element);

		/// <summary>
		/// Access method for the EcoSpace setter.
		/// </summary>
		EcoSpace EcoSpace { set; }

		/// <summary>
		/// This method is called by the service when it is time to show the container.
		/// </summary>
		void Show(AutoContainerArgs autoContainerArgs);
	}

	/// <summary>
	/// Interface for factory class.
	/// </summary>
	public interface IAutoContainerFactory
	{
		/// <summary>
		/// Create a new IAutoContainer object.
		/// </summary>
		IAutoContainer AutoContainer { get; }

		/// <summary>
		/// Used when selecting a container.
		/// </summary>
		bool Matches(IModelElement modelElement);
	}

	/// <summary>
	/// Needed in Container Factories.
	/// </summary>
	public interface IAutoContainerService
	{
		/// <summary>
		/// Retrieve a suitable container for the element.
		/// </summary>
		IAutoContainer RetrieveContainer(IElement element, AutoContainerArgs autoContainerArgs);

		/// <summary>
		/// Register a container for an element.
		/// </summary>
		void RegisterContainerForElement(IAutoContainer container, IElement element);

		/// <summary>
		/// Create a container for the element.
		/// </summary>
		IAutoContainer CreateContainer(IElement element, AutoContainerArgs autoContainerArgs);

		/// <summary>
		/// Add a new factory object to the factories.
		/// </summary>
		void AddFactory(IAutoContainerFactory autoContainerFactory);

		/// <summary>
		/// Returns the registered factories.
		/// </summary>
		ArrayList RegisteredFactories();

		/// <summary>
		/// Remove a factory object from the factories.
		/// </summary>
		bool RemoveFactory(IAutoContainerFactory autoContainerFactory);
	}
}
namespace Elrevia.Eco.Diagnostics
{
  using global::System;
  using global::System.Collections;
  using global::System.ComponentModel;
  using global::System.Drawing;
  using global::System.Windows.Forms;
  using global::Elrevia.Eco.Handles;

	/// <summary>
	/// Interface for IEcoSpaceDebuggerPanel that is added to debugger pane.
	/// </summary>
	public interface IEcoSpaceDebuggerPanel
	{
		/// <summary>
		/// Get the panel control.
		/// </summary>
		System.Windows.Forms.Panel Panel { get; }
		/// <summary>
		/// Get the caption for the panel.
		/// </summary>
		string Caption { get; }
		/// <summary>
		/// Get the MainMenu object for the panel.
		/// </summary>
		MainMenu MainMenu { get; }
		/// <summary>
		/// This method is called by the the debugger form.
		/// </summary>
		void Init(EcoSpace es);
	}
}
namespace Elrevia.Eco.WinForm 
{
  using global::System;

  /// <summary>
  ///This enum is used with ELucidator and ECOListAction to tell what the action
  ///of the action is.
  /// </summary>
  public enum ListAction
  {
    /// <summary>
    /// The ListAction have no special meaning.
    /// </summary>
    None = 0,
    /// <summary>
    /// The ListAction shall add a new element.
    /// </summary>
    Add = 1,
    /// <summary>
    /// The ListAction shall delete an element.
    /// </summary>
    Delete = 2,
    /// <summary>
    /// Shall move to the previous element.
    /// </summary>
    MovePrev = 3,
    /// <summary>
    /// Shall move to the next element.
    /// </summary>
    MoveNext = 4,
    /// <summary>
    /// Shall move to the first element in the list.
    /// </summary>
    MoveFirst = 5,
    /// <summary>
    /// Shall move to the last element in the list.
    /// </summary>
    MoveLast = 6,
    /// <summary>
    /// Shall unlink the element from current place in objectspace.
    /// </summary>
    Unlink = 7,
    /// <summary>
    /// The ListAction shall reload the current object or list.
    /// </summary>
    Reload = 8,
    /// <summary>
    /// Shall show an auto form with the current object or list.
    /// </summary>
    ShowAutoForm = 9,
    /// <summary>
    /// Shall move the current node one step up. This is only relevant if the
    /// current collection is ordered.
    /// </summary>
    MoveUp = 10,
    /// <summary>
    /// Shall move the current node one step down. This is only relevant if the
    /// current collection is ordered.
    /// </summary>
    MoveDown = 11,
    /// <summary>
    /// Shall execute the action given by the path from current node.
    /// </summary>
    ExecuteAction = 12,
  }


	/// <summary>
	/// This enum is used with ELucidator and ECOActionExtender to tell what
	/// action needs to be taken.
	/// </summary>
	public enum EcoAction
	{
		/// <summary>
		/// The EcoAction has no special meaning.
		/// </summary>
		None = 0,
		/// <summary>Update the database.</summary>    
		UpdateDatabase = 1,
		/// <summary>Undo last action in the ObjectSpace undo buffer.</summary>    
		Undo = 2,
		/// <summary>Redo last action in the ObjectSpace redo buffer.</summary>    
		Redo = 3,
		/// <summary>Set chekpoint in the ObjectSpace undo and redo buffer.</summary>        
		SetCheckPoint = 4,
		/// <summary>Toggle system active/deactive .</summary>    
		ToggleActive = 5,
		/// <summary>Create a new database schema.</summary> 
		CreateSchema = 6,
		/// <summary>Evolve an existing database scheme.</summary> 
		EvolveSchema = 7,
		/// <summary>Show ECO debugger form.</summary> 
		ShowDebugger = 8
	}
}
