/*
 * Declares an interface for insert, update, delete and select operations, plus an error enum.
 */
using System.Data.SqlTypes;
using System.Data;

namespace edoka_dms
{
	public interface ICommonDBAccess
	{
		bool Insert();
		bool Update();
		bool Delete();
		DataTable SelectOne();
		DataTable SelectAll();
	}
	public enum LLBLError
	{
		/// <summary>
		/// No error encountered.
		/// </summary>
		AllOk = 0, 
	}
}
