/*
 * Holds SQL templates for checking stored object data and for repairing it. The checks find rows
 * missing from a parent or child table, type codes that disagree, references to absent rows,
 * duplicate or dangling link rows and rows of unexpected type. The remedies insert, clear or
 * delete rows. Each %s slot takes a table name, a column name or a comma-separated list. The
 * static constructor initializes the listed units before its own hook runs.
 */
namespace Elrevia.Eco.Internal.Units {
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi.Units;

    public sealed class BoldDbDataValidator {
        /// <summary>
        /// The first slot is the child table and the second is the parent table; each child row
        /// with no parent row of the same BOLD_ID is reported.
        /// </summary>
        internal static readonly string ExistenceInParentTest = "SELECT OWN.BOLD_ID, OWN.BOLD_TYPE \r\nFROM %s OWN \r\nWHERE NOT EXISTS(\r\n  SELECT PARENT.BOLD_ID \r\n  FROM %s PARENT \r\n  WHERE PARENT.BOLD_ID = OWN.BOLD_ID)";

        internal static readonly string ExistenceInChildTest = "SELECT PARENT.BOLD_ID, PARENT.BOLD_TYPE \r\nFROM %s PARENT\r\nWHERE PARENT.BOLD_TYPE IN (%s) AND\r\n      NOT EXISTS(\r\n          SELECT BOLD_ID\r\n          FROM %s OWN \r\n          WHERE OWN.BOLD_ID = PARENT.BOLD_ID)";

        internal static readonly string TypeTest = "SELECT PARENT.BOLD_ID, PARENT.BOLD_TYPE, OWN.BOLD_TYPE\r\nFROM %s PARENT, %s OWN\r\nWHERE (PARENT.BOLD_ID = OWN.BOLD_ID) AND\r\n      (PARENT.BOLD_TYPE <> OWN.BOLD_TYPE)";

        /// <summary>
        /// Rows holding -1 in the reference column are skipped. RemedyCleanRelation writes -1 to
        /// clear a reference, so cleared rows do not show up again.
        /// </summary>
        internal static readonly string RelationTest = "SELECT OWN.%s, OWN.BOLD_ID\r\nFROM %s OWN\r\nWHERE OWN.%0:s <> -1 AND NOT EXISTS (\r\n  SELECT RELATED.BOLD_ID\r\n  FROM %2:s RELATED\r\n  WHERE RELATED.BOLD_ID = OWN.%0:s)";

        /// <summary>
        /// Groups link rows by their two end columns and keeps groups of two or more, so each
        /// reported pair is stored more than once.
        /// </summary>
        internal static readonly string LinkObjectDupesTest = "SELECT LINKTABLE.BOLD_ID, LINKTABLE.%s, LINKTABLE.%s, COUNT(*)\r\nFROM %s LINKTABLE\r\nGROUP BY LINKTABLE.%0:s, LINKTABLE.%1:s\r\nHAVING COUNT(*) >= 2\r\nORDER BY %0:s, %1:s";

        internal static readonly string LinkObjectTest = "SELECT BOLD_ID\r\nFROM %s\r\nWHERE %s = -1 or %s = -1";

        internal static readonly string LinkObjectTest2 = "SELECT LT.BOLD_ID\r\nFROM %s LT\r\nWHERE NOT EXISTS (SELECT T.BOLD_ID FROM %s T WHERE LT.%s = T.BOLD_ID)";

        internal static readonly string StrayObjectsTest = "SELECT BOLD_ID, BOLD_TYPE \r\nFROM %s\r\nWHERE NOT BOLD_TYPE IN (%s)";

        /// <summary>
        /// Reports rows in T1 that point at a T2 row whose own reference does not point back to
        /// them.
        /// </summary>
        internal static readonly string SingleSingleEmbeddInconsistencyTest = "SELECT T1.BOLD_ID, T1.BOLD_TYPE \r\nFROM %s T1, %s T2 \r\nWHERE (T1.%s = T2.BOLD_ID) and (T2.%s <> T1.BOLD_ID)";

        /// <summary>
        /// The second slot sits right after BOLD_TYPE with no separator, so its text must bring its
        /// own leading comma or be empty; the last slot works the same way for values.
        /// </summary>
        internal static readonly string RemedyInsertTypes = "INSERT INTO %s (BOLD_ID, BOLD_TYPE%s) VALUES (%s, %s%s)";

        internal static readonly string RemedyCleanRelation = "UPDATE %s SET %s = -1 WHERE BOLD_ID IN (%s);";

        internal static readonly string RemedyDeleteObjects = "DELETE FROM %s WHERE BOLD_ID IN (%s);";

        internal static readonly string SQLSelectByID = "SELECT * FROM %s WHERE BOLD_ID IN (%s)";

        /// <summary>
        /// RunClassConstructor runs each type's static constructor at most once, so the
        /// dependencies are initialized only on the first call. The hook runs after them.
        /// </summary>
        static BoldDbDataValidator() {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDbValidator).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMappers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMappersLinkDefault).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMConsts).TypeHandle);
            BoldDbDataValidator.InitializeDbDataValidator();
        }

        public static void InitializeDbDataValidator() {
        }

        private class DbDataValidatorSlots {
            private TBoldDbDataValidator TBoldDbDataValidator;
        }
    }
}
