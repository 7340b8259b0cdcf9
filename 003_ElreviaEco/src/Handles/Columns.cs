namespace Elrevia.Eco.Handles
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using Elrevia.Eco.ObjectRepresentation;

	/// <summary>
	/// Which members of a class become properties of its rendered tuples.
	/// </summary>
	public enum MemberVisibility
	{
		PublicOnly,
		AllMembers
	}

	/// <summary>
	/// A property a handle adds to its rendered tuples, besides the members of the row type.
	/// </summary>
	public abstract class AbstractColumn
	{
		private string m_Name = "";
		private ColumnCollection m_Owner;

		[DefaultValue("")]
		public string Name
		{
			get { return m_Name; }
			set
			{
				NameValidator.AssertNameIsValid(value);
				if (m_Owner != null && m_Owner[value] != null && m_Owner[value] != this)
					throw new InvalidOperationException(HandlesStringRes.sNameNotUnique(value));
				m_Name = value;
				Changed();
			}
		}

		/// <summary>
		/// The OCL expression that gives the column's value for the row's element.
		/// </summary>
		public abstract string Expression { get; set; }

		/// <summary>
		/// The value comes from the handle's DeriveValue event rather than from an expression.
		/// </summary>
		[Browsable(false)]
		public virtual bool IsEventDerived
		{
			get { return false; }
		}

		/// <summary>
		/// The name of the value's type; only event-derived columns need it.
		/// </summary>
		[Browsable(false)]
		public virtual string TypeName
		{
			get { return ""; }
			set { }
		}

		internal ColumnCollection Owner
		{
			get { return m_Owner; }
			set { m_Owner = value; }
		}

		protected void Changed()
		{
			if (m_Owner != null)
				m_Owner.Changed();
		}
	}

	/// <summary>
	/// A column whose value is an OCL expression on the row's element.
	/// </summary>
	public class OclColumn : AbstractColumn
	{
		private string m_Expression = "";

		[DefaultValue("")]
		public override string Expression
		{
			get { return m_Expression; }
			set { m_Expression = value == null ? "" : value; Changed(); }
		}
	}

	/// <summary>
	/// The designer's other name for an OCL column; it works the same.
	/// </summary>
	public class Column : OclColumn
	{
	}

	/// <summary>
	/// A column whose value the handle's DeriveValue event gives, of the type TypeName names.
	/// </summary>
	public class EventDerivedColumn : AbstractColumn
	{
		private string m_TypeName = "";

		public override string Expression
		{
			get { return ""; }
			set { }
		}

		public override bool IsEventDerived
		{
			get { return true; }
		}

		[DefaultValue("")]
		public override string TypeName
		{
			get { return m_TypeName; }
			set { m_TypeName = value == null ? "" : value; Changed(); }
		}
	}

	/// <summary>
	/// The columns of a handle or nesting; a change to them renders the handle anew.
	/// </summary>
	public sealed class ColumnCollection : CollectionBase
	{
		private readonly ElementHandle m_Handle;

		public ColumnCollection(ElementHandle handle)
		{
			m_Handle = handle;
		}

		public AbstractColumn this[int index]
		{
			get { return (AbstractColumn)List[index]; }
		}

		public AbstractColumn this[string name]
		{
			get
			{
				foreach (AbstractColumn column in List)
					if (column.Name == name)
						return column;
				return null;
			}
		}

		public int Add(AbstractColumn column)
		{
			return List.Add(column);
		}

		public void AddRange(AbstractColumn[] columns)
		{
			foreach (AbstractColumn column in columns)
				Add(column);
		}

		protected override void OnValidate(object value)
		{
			AbstractColumn column = (AbstractColumn)value;
			if (column.Name.Length > 0 && this[column.Name] != null && this[column.Name] != column)
				throw new InvalidOperationException(HandlesStringRes.sNameNotUnique(column.Name));
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((AbstractColumn)value).Owner = this;
			Changed();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((AbstractColumn)value).Owner = null;
			Changed();
		}

		protected override void OnClearComplete()
		{
			Changed();
		}

		internal void Changed()
		{
			if (m_Handle != null)
				m_Handle.ColumnsChanged();
		}
	}

	/// <summary>
	/// The columns and settings of the tuples of a nested list, named by its nesting name.
	/// </summary>
	public class Nesting
	{
		private string m_Name = "";
		private readonly ColumnCollection m_Columns = new ColumnCollection(null);
		private bool m_AddDefaultProperties = true;
		private bool m_AddDefaultNestings = true;

		[DefaultValue("")]
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ColumnCollection Columns
		{
			get { return m_Columns; }
		}

		[DefaultValue(true)]
		public bool AddDefaultProperties
		{
			get { return m_AddDefaultProperties; }
			set { m_AddDefaultProperties = value; }
		}

		[DefaultValue(true)]
		public bool AddDefaultNestings
		{
			get { return m_AddDefaultNestings; }
			set { m_AddDefaultNestings = value; }
		}
	}

	public sealed class NestingCollection : CollectionBase
	{
		public Nesting this[int index]
		{
			get { return (Nesting)List[index]; }
		}

		public Nesting this[string name]
		{
			get
			{
				foreach (Nesting nesting in List)
					if (nesting.Name == name)
						return nesting;
				return null;
			}
		}

		public int Add(Nesting nesting)
		{
			return List.Add(nesting);
		}

		public void AddRange(Nesting[] nestings)
		{
			foreach (Nesting nesting in nestings)
				Add(nesting);
		}
	}

	public delegate void DeriveEventHandler(object sender, DeriveEventArgs e);

	/// <summary>
	/// The column named, the row's element and, for the handler to set, the value.
	/// </summary>
	public class DeriveEventArgs : EventArgs
	{
		private readonly string m_Name;
		private readonly IElement m_RootElement;
		private IElement m_ResultElement;

		public DeriveEventArgs(string name, IElement rootElement, IElement resultElement)
		{
			m_Name = name;
			m_RootElement = rootElement;
			m_ResultElement = resultElement;
		}

		public string Name
		{
			get { return m_Name; }
		}

		public IElement RootElement
		{
			get { return m_RootElement; }
		}

		public IElement ResultElement
		{
			get { return m_ResultElement; }
			set { m_ResultElement = value; }
		}
	}

	/// <summary>
	/// Something the display queue tells when the application is idle.
	/// </summary>
	internal interface INotifyOnIdle
	{
		void NotifyOnIdle();
	}

	/// <summary>
	/// Sets the maximum length of one kind of control from the model.
	/// </summary>
	public interface IMaxLengthSupportProvider
	{
		void SetMaxLength(object obj);
	}

	/// <summary>
	/// Names the control type a max-length provider class serves.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class MaxLengthSupportProviderAttribute : Attribute
	{
		public readonly Type type;

		public MaxLengthSupportProviderAttribute(Type type)
		{
			this.type = type;
		}
	}

	/// <summary>
	/// Marks an assembly that holds max-length providers.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class MaxLengthSupportLibraryAttribute : Attribute
	{
	}
}
