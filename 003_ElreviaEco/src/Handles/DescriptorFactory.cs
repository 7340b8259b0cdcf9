using System.Collections;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Handles;

namespace Elrevia.Eco.Handles
{
	public sealed class DescriptorFactory
	{
		private readonly IStaticContext m_staticContext;
		private readonly NestingCollection m_Nestings;
		private readonly bool m_AddDefaultNestings;
		private readonly bool m_DesignMode;
		private readonly MemberVisibility m_MemberVisibility;
		private readonly Hashtable m_Descriptors = new Hashtable();

		public DescriptorFactory(IStaticContext staticContext, NestingCollection nestings, bool addDefaultNestings, MemberVisibility memberVisibility, bool designMode)
		{
			this.m_staticContext = staticContext;
			this.m_Nestings = nestings;
			this.m_AddDefaultNestings = addDefaultNestings;
			this.m_DesignMode = designMode;
			this.m_MemberVisibility = memberVisibility;
		}		

		/* Find the descriptor for the specified static type and nesting.
		 * staticType identifies the type which provides the properties for the 
		 * renderedpropertycollection returned by the descriptor. nestingName is the name of
		 * a nesting for which a descriptor is required, which is normally the same name as nestedType.
		 * Descriptors are cached to avoid many duplicate descriptors being created by the constructor. */
		public RenderedTupleDescriptor GetDescriptor(IClassifier staticType, string nestingName)
		{
			DescriptorKey descriptorKey = new DescriptorKey(staticType, nestingName);
			RenderedTupleDescriptor td = m_Descriptors[descriptorKey] as RenderedTupleDescriptor;
			if (td == null) 
			{
				td = new RenderedTupleDescriptor(new FixedTypeStaticContext(m_staticContext, staticType));
				Nesting nesting = m_Nestings[nestingName];
				if (nesting != null)
				{
					td.SetupProperties(nesting.Columns, nesting.AddDefaultProperties, nesting.AddDefaultNestings, false, m_MemberVisibility, this, m_DesignMode);
				}
				else
				{
					// With no matching nesting, the descriptor gets default properties, public
					// members only, and the factory-wide default-nesting setting.
					td.SetupProperties(null, true, this.m_AddDefaultNestings, false, MemberVisibility.PublicOnly, this, m_DesignMode);
				}
				m_Descriptors.Add(descriptorKey, td);
			}

			return  td;
		}
		private sealed class DescriptorKey
		{
			private IClassifier m_StaticType;
			private string m_NestingName;
			public DescriptorKey(IClassifier staticType, string nestingName)
			{
				m_StaticType = staticType;
				m_NestingName = nestingName;
				// A null or empty nesting name is keyed as the type's own name, so
				// GetDescriptor(t, null) and GetDescriptor(t, t.Name) share one cached descriptor.
				if (nestingName == null || nestingName.Length == 0)
				{
					m_NestingName = staticType.Name;
				}
			}
			public override bool Equals(object obj)
			{
				DescriptorKey other = (DescriptorKey)obj;
				return m_StaticType.IsSame(other.m_StaticType) && m_NestingName == other.m_NestingName;
			}

			public override int GetHashCode()
			{
				// Uses GetIsSameHashCode so that keys that IsSame treats as equal also hash alike.
				return m_StaticType.GetIsSameHashCode()  ^ m_NestingName.GetHashCode();
			}
		}

		/// <summary>
		/// Wraps another static context and passes every member through except StaticUmlType, which
		/// stays fixed to the given type.
		/// </summary>
		private sealed class FixedTypeStaticContext: IStaticContext
		{
			private readonly IStaticContext m_AdaptedContext;
			private readonly IClassifier m_StaticType;
			public FixedTypeStaticContext(IStaticContext adaptedContext, IClassifier staticType)
			{
				m_AdaptedContext = adaptedContext;
				m_StaticType = staticType;
			}

			#region IStaticContext Members

			IEcoTypeSystem IStaticContext.TypeSystem
			{
				get {return m_AdaptedContext.TypeSystem;}
			}

			IOclTypeService IStaticContext.OclTypeService
			{
				get {return m_AdaptedContext.OclTypeService;}
			}

			IOclPsTypeService IStaticContext.OclPsTypeService
			{
				get {return m_AdaptedContext.OclPsTypeService;}
			}

			IActionLanguageTypeService IStaticContext.ActionLanguageTypeService
			{
				get {return m_AdaptedContext.ActionLanguageTypeService;}
			}

			Elrevia.Eco.ObjectRepresentation.IExternalVariableList IStaticContext.VariableList
			{
				get	{return m_AdaptedContext.VariableList;}
			}

			IClassifier IStaticContext.StaticUmlType
			{
				get {return m_StaticType;}
			}

			#endregion
		}
	}
}
namespace Elrevia.Eco.Handles
{
	using System.Collections;

	/// <summary> This class is used for queueing up displayable items.  OnIdle will
	/// display all the items in the queue. This approach minimizes the drawing
	/// that goes on every time code is called to change a value.</summary>
	internal abstract class DisplayQueue
	{
		                  
		/// <summary>Used as a thread safe singleton list of items to display.</summary>
		[System.ThreadStatic]
		private static ArrayList T_DisplayQueue;

		/// <summary> Return the singleton display queue list.</summary>
		private static ArrayList Queue
		{
			get
			{
				// The list is created lazily, once per thread, because the field is thread-static.
				if (T_DisplayQueue == null) 
				{
					T_DisplayQueue = new ArrayList();
				} 
				return T_DisplayQueue;
			}
		}

		/// <summary> This event handler is hooked to the global idle event</summary>
		public static void OnIdle(object sender, System.EventArgs args) 
		{
			DisplayAll();
		}

		/// <summary>This method is thread safe.</summary>
		public static void Remove(INotifyOnIdle displayable) 
		{
			lock (m_DisplayQueueLock ) 
			{
				// ArrayList.Remove drops only the first match and does nothing if the item is
				// absent.
				Queue.Remove(displayable);
			}
		}
		
		/// <summary>This method is thread safe.</summary>
		public static void Add(INotifyOnIdle displayable) 
		{
			lock (m_DisplayQueueLock) 
			{
				// Duplicates are not filtered, so an item added twice is notified twice in one
				// pass.
				Queue.Add(displayable);
			}
		}

		/// <summary>This method is thread safe</summary>
		public static void DisplayAll() 
		{
			while (Queue.Count > 0) 
			{
				ArrayList queue;
				lock (m_DisplayQueueLock) 
				{
					// Detaching the list before notifying means items queued by NotifyOnIdle go
					// into a fresh list, which the next pass of the while loop handles, so the
					// outer loop ends only when a pass queues nothing new.
					queue = Queue;
					T_DisplayQueue = null;
				}
				for (int i = 0; i < queue.Count; ++i) 
				{
					INotifyOnIdle item = queue[i] as INotifyOnIdle;
					item.NotifyOnIdle();
				}
			}
		}

        private static readonly object m_DisplayQueueLock = new object();
	}
}
