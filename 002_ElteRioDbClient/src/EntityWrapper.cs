/*
 * Builds an instance of a given type from a table of property values. It keeps that instance next
 * to an ExpandoObject holding the same names and values, plus a second table for where-clause
 * values. The constructor does all the work: it creates the instance, passes it with each table to
 * CDbTypeHelper.InjectFrom, then fills the ExpandoObject. The properties afterwards only read what
 * the constructor built, except EntityState, which callers set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Dynamic;
using System.Reflection.Emit;

namespace ElteRio.DbClient
{
	public class EntityWrapper:CDisposable
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected enDbObjectState m_EntityState = enDbObjectState.Unknown;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected Type m_EntityType;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected Hashtable m_Properties = new Hashtable();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected Hashtable m_WhereClauseProperties = new Hashtable();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected ExpandoObject m_DynamicEntity = new ExpandoObject();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected object m_Entity;

		private bool m_Disposed = false;

		private EntityWrapper() { }

		public EntityWrapper(Type _EntityType,Hashtable _Properties,Hashtable _WhereClauseProperties = null)
			: this()
		{
			m_EntityType = _EntityType;
			m_Properties = _Properties;
			m_WhereClauseProperties = _WhereClauseProperties;

			// Activator.CreateInstance needs a parameterless constructor on the type; without one
			// this throws before any values are copied.
			m_Entity = Activator.CreateInstance(_EntityType);

			if(m_Properties != null)
			{
				CDbTypeHelper.InjectFrom<Object>(m_Entity,m_Properties);

				// Each key is cast to String, so a table with a non-string key throws here.
				foreach(String _PropertyName in m_Properties.Keys)
				{
					((IDictionary<String,Object>)m_DynamicEntity).Add(_PropertyName,m_Properties[_PropertyName]);
				}
			}

			if(_WhereClauseProperties != null)
			{
				CDbTypeHelper.InjectFrom<Object>(m_Entity,_WhereClauseProperties);

				foreach(String _PropertyName in _WhereClauseProperties.Keys)
				{
					// Where-clause values are added only for names the first table lacks, so for a
					// name in both tables the ExpandoObject keeps the first table's value.
					if(!((IDictionary<String,Object>)m_DynamicEntity).ContainsKey(_PropertyName))
					{
						((IDictionary<String,Object>)m_DynamicEntity).Add(_PropertyName,_WhereClauseProperties[_PropertyName]);
					}
				}
			}

			// With no where-clause table, both fields point at the same Hashtable, so clearing
			// Properties in Dispose also empties WhereClauseProperties.
			if(m_WhereClauseProperties == null)
			{
				m_WhereClauseProperties = m_Properties;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && !m_Disposed)
			{
				lock(SyncLocker)
				{
					if(disposing && !m_Disposed)
					{
						if(m_Properties != null)
						{
							m_Properties.Clear();
						}
						m_Properties = null;
					}

					m_Disposed = true;
				}
			}
			base.Dispose(disposing);
		}

		public virtual Type EntityType
		{
			get
			{ return m_EntityType; }
		}

		public virtual object Entity
		{
			get
			{ return m_Entity; }
		}

		public virtual enDbObjectState EntityState
		{
			get
			{ return m_EntityState; }
			set
			{ m_EntityState = value; }
		}

		public virtual Hashtable Properties
		{
			get
			{ return m_Properties; }
		}

		public virtual Hashtable WhereClauseProperties
		{
			get
			{ return m_WhereClauseProperties; }
		}

		public virtual ExpandoObject DynamicEntity
		{
			get
			{ return m_DynamicEntity; }
		}
	}
}
