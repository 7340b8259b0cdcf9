/*
 * Lists the database engines a persistence configuration can name. Only Unknown has an explicit
 * value and the others count up from 1 in declaration order, so inserting a member shifts the
 * number of every later one.
 */
namespace Elrevia.Eco.Persistence.Configuration {
  using Elrevia.Eco.Collections;
  using Elrevia.Eco.Exceptions;
  using Elrevia.Eco.UmlRt;

	/// <summary>
	/// Enumerates all know database engines. 
	/// </summary>
	public enum DataBaseEngine { 
		/// <summary>
		/// Being zero, Unknown is what an unassigned field of this type reads.
		/// </summary>
		Unknown = 0,
    InterbaseSqlDialect1,
    InterbaseSqlDialect3,
    GenericANSISQL92,
    SqlServerBdp,
    SqlServerSqlClient,
    SqlServer7Bdp,
    SqlServer7SqlClient,
    DBISAM,
    Oracle,
    Advantage,
    Informix,
    DB2,
    SqlServerMBCSBdp,
    SqlServerMBCSSqlClient,
    SqlServer7MBCSBdp, 
    SqlServer7MBCSSqlClient,
    OracleMBCS,
    InterbaseSqlDialect3MBCS,
    DB2MBCS,
    SybaseCommon,
    SybaseBdp,
    AccessBdp,
    AccessSqlClient,
    NDataStore,
    NDataStoreBdp,
    MySqlBdp
  }
}
