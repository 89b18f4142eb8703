using System;
using System.Threading;
using edoka_dms;
using Xunit;

namespace EDOKA.Tests
{
    /// <summary>Die Verbindung zum Datenbank- Stand-in (Einstellung EDOKA_CONNECTIONSTRING) und eindeutige Schlüssel.</summary>
    static class Datenbank
    {
        public static readonly string Connectionstring = Environment.GetEnvironmentVariable("EDOKA_CONNECTIONSTRING")
            ?? throw new InvalidOperationException("EDOKA_CONNECTIONSTRING is not set: start stubs/mariadb.sh and set it (see README.md)");

        /// <summary>
        /// The counter starts at a random multiple of 1000 between 1,000,000 and 999,999,000, so
        /// keys from different runs on one database lie far apart. A start of 4711000 gives
        /// 4711001, 4711002 and so on.
        /// </summary>
        private static int s_iNr = new Random().Next(1000, 1000000) * 1000;

        public static int NeueNr() { return Interlocked.Increment(ref s_iNr); }

        public static clsConnectionProvider Provider()
        {
            return new clsConnectionProvider { sConnectionString = Connectionstring };
        }

        /// <summary>Führt eine Aktion aus, wie EDOKA_DB es tut: mit geöffneter Verbindung des Providers.</summary>
        public static void Offen(clsConnectionProvider cp, Func<bool> aktion)
        {
            cp.OpenConnection();
            try { Assert.True(aktion()); }
            finally { cp.CloseConnection(true); }
        }
    }
}
