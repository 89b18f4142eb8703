/*
 * Base of the database classes. Each object starts with its own SqlConnection and the error code
 * LLBLError.AllOk. Insert, Update, Delete, SelectOne and SelectAll throw NotImplementedException
 * unless a subclass overrides them. Subclasses read m_bMainConnectionIsCreatedLocal to decide
 * whether they open and close the connection themselves.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace edoka_dms
{
	/// <summary>
	/// Basisklasse aller Datenbankklassen: eine eigene Verbindung, bis ein clsConnectionProvider gesetzt wird.
	/// </summary>
	public abstract class clsDBInteractionBase : ICommonDBAccess
	{
		#region Member Variables

		protected SqlConnection m_scoMainConnection;
		protected bool m_bMainConnectionIsCreatedLocal;
		protected clsConnectionProvider m_cpMainConnectionProvider;
		protected SqlInt32 m_iErrorCode;
		protected int m_iRowsAffected;

		#endregion

		public clsDBInteractionBase()
		{
			m_scoMainConnection = new SqlConnection();
			m_bMainConnectionIsCreatedLocal = true;
			m_cpMainConnectionProvider = null;
			m_iErrorCode = new SqlInt32((int)LLBLError.AllOk);
		}

		#region Database interaction methods

		public virtual bool Insert()
		{
			throw new NotImplementedException();
		}

		public virtual bool Update()
		{
			throw new NotImplementedException();
		}

		public virtual bool Delete()
		{
			throw new NotImplementedException();
		}

		public virtual DataTable SelectOne()
		{
			throw new NotImplementedException();
		}

		public virtual DataTable SelectAll()
		{
			throw new NotImplementedException();
		}

		#endregion

		#region Public Properties

		public clsConnectionProvider cpMainConnectionProvider
		{
			set
			{
				// Setting a provider swaps in its shared connection for good: nothing in this
				// class sets m_bMainConnectionIsCreatedLocal back to true.
				if (value == null)
				{
					throw new ArgumentNullException("cpMainConnectionProvider", "Null passed as value to this property which is not allowed.");
				}
				m_cpMainConnectionProvider = value;
				m_scoMainConnection = value.scoDBConnection;
				m_bMainConnectionIsCreatedLocal = false;
			}
		}

		#endregion
	}
}
