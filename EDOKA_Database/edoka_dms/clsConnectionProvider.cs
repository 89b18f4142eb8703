/*
 * Owns one SqlConnection that several database classes share. A class given this provider through
 * cpMainConnectionProvider works on scoDBConnection and leaves opening and closing to whoever
 * holds the provider. Set sConnectionString before OpenConnection, because it writes straight
 * through to the connection.
 */
using System;
using System.Data.SqlClient;

namespace edoka_dms
{
	/// <summary>
	/// Stellt eine Verbindung bereit, welche mehrere Datenbankklassen gemeinsam nutzen.
	/// </summary>
	public class clsConnectionProvider
	{
		#region Member Variables

		private SqlConnection m_scoDBConnection;
		private bool m_bIsTransactionPending;
		private SqlTransaction m_stCurrentTransaction;

		#endregion

		public clsConnectionProvider()
		{
			m_scoDBConnection = new SqlConnection();
		}

		/// <summary>Öffnet die Verbindung.</summary>
		public bool OpenConnection()
		{
			// Returns true on success. Any failure comes back as an Exception with this class's
			// message and the original as InnerException, never as false; CloseConnection follows
			// the same pattern.
			try
			{
				m_scoDBConnection.Open();
				return true;
			}
			catch (Exception ex)
			{
				throw new Exception("clsConnectionProvider::OpenConnection::Error occured.", ex);
			}
		}

		/// <summary>Schliesst die Verbindung.</summary>
		public bool CloseConnection(bool bCommitPendingTransaction)
		{
			try
			{
				m_scoDBConnection.Close();
				return true;
			}
			catch (Exception ex)
			{
				throw new Exception("clsConnectionProvider::CloseConnection::Error occured.", ex);
			}
		}

		#region Public Properties

		public string sConnectionString
		{
			get { return m_scoDBConnection.ConnectionString; }
			set { m_scoDBConnection.ConnectionString = value; }
		}

		public SqlConnection scoDBConnection
		{
			get { return m_scoDBConnection; }
		}

		public bool bIsTransactionPending
		{
			get { return m_bIsTransactionPending; }
		}

		public SqlTransaction stCurrentTransaction
		{
			get { return m_stCurrentTransaction; }
		}

		#endregion
	}
}
