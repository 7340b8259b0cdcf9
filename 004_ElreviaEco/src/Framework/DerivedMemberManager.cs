namespace Elrevia.Eco.Framework
{
	using System;
	using System.Collections;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Subscription;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// The value of one derived member of one object. It is derived when first read and kept
	/// until something it was derived from changes; then it is derived again on the next read.
	/// </summary>
	internal abstract class DerivedMember
	{
		private readonly DerivedMemberManager m_Manager;
		private readonly IProperty m_Property;
		protected readonly IObjectInstance rootObj;
		protected readonly IStructuralFeature member;
		protected object val;
		private bool m_Valid;
		private int m_Generation;
		private ISubscriber m_Subscriber;

		protected DerivedMember(DerivedMemberManager manager, IObjectInstance obj, IStructuralFeature member)
		{
			m_Manager = manager;
			rootObj = obj;
			this.member = member;
			m_Property = obj.Properties[member];
		}

		/// <summary>
		/// Told when a value the derivation read changes.
		/// </summary>
		protected ISubscriber ReevaluateSubscriber
		{
			get { return m_Subscriber; }
		}

		/// <summary>
		/// Told when the values the derivation depends on are others now.
		/// </summary>
		protected ISubscriber ResubscribeSubscriber
		{
			get { return m_Subscriber; }
		}

		protected abstract void DoDeriveAndSubscribe(bool subscribe);

		internal object Value
		{
			get
			{
				if (!m_Valid)
				{
					m_Subscriber = new InvalidatingSubscriber(this, m_Generation);
					DoDeriveAndSubscribe(true);
					// A value fetched while deriving (a link loaded on first read) invalidates it at
					// once: it is derived again on the next read, under live subscribers.
					m_Valid = m_Subscriber.IsAlive();
				}
				return val;
			}
		}

		/// <summary>
		/// Drops the value; the subscribers of the last derivation die with it.
		/// </summary>
		private void Invalidate()
		{
			m_Valid = false;
			m_Generation++;
			m_Manager.OnValueChanged(m_Property);
		}

		private sealed class InvalidatingSubscriber : ISubscriber
		{
			private readonly DerivedMember m_Owner;
			private readonly int m_Generation;

			public InvalidatingSubscriber(DerivedMember owner, int generation)
			{
				m_Owner = owner;
				m_Generation = generation;
			}

			public bool IsAlive()
			{
				return m_Owner.m_Generation == m_Generation;
			}

			public bool Receive(object sender, EventArgs e)
			{
				if (IsAlive())
					m_Owner.Invalidate();
				return IsAlive();
			}
		}
	}

	/// <summary>
	/// Keeps the derived members of objects: derived by the generated derive method where the
	/// member has one, else by its OCL derivation expression.
	/// </summary>
	public class DerivedMemberManager : IDerivedMemberManager
	{
		private readonly Hashtable m_Members = new Hashtable();

		public event ValueChangedDelegate ValueChanged;

		public bool GetIsDerived(IProperty prop)
		{
			return prop.StructuralFeature.EcoStructuralFeature.IsDerived;
		}

		public object GetMemberValue(IProperty prop)
		{
			IObjectInstance obj = ((IObject)prop.Owner).ObjectInstance;
			IStructuralFeature feature = prop.StructuralFeature;
			MemberKey key = new MemberKey(obj, feature);
			DerivedMember derived = (DerivedMember)m_Members[key];
			if (derived == null)
			{
				if (feature.EcoStructuralFeature.DeriveAndSubscribeMethod != null)
					derived = new CodeDerivedMember(this, obj, feature);
				else
					derived = new OclDerivedMember(this, obj, feature);
				m_Members[key] = derived;
			}
			return derived.Value;
		}

		internal void OnValueChanged(IProperty prop)
		{
			if (ValueChanged != null)
				ValueChanged(prop, EventArgs.Empty);
		}

		private sealed class MemberKey
		{
			private readonly IObjectInstance m_Object;
			private readonly IStructuralFeature m_Feature;

			public MemberKey(IObjectInstance obj, IStructuralFeature feature)
			{
				m_Object = obj;
				m_Feature = feature;
			}

			public override bool Equals(object obj)
			{
				MemberKey other = obj as MemberKey;
				return other != null && m_Object.IsEqual(other.m_Object) && m_Feature.IsSame(other.m_Feature);
			}

			public override int GetHashCode()
			{
				return m_Object.GetIsEqualHashCode() ^ m_Feature.GetIsSameHashCode();
			}
		}
	}
}
