/*
 * Enumerations the procedure declarations use to print bool and number parameter values and to
 * name the option and action arguments of system procedures.
 */
namespace Quest.Schema.MSSQL.ActionConverter.Procedures
{
    /// <summary>
    /// The ways a bool parameter value is printed.
    /// </summary>
    public enum BoolValueTypes
    {
        /// <summary>
        /// Each unquoted form has its quoted counterpart four places later. For example, OnOff is 0
        /// and OnOffQuoted is 4, and Number is 3 and NumberQuoted is 7.
        /// </summary>
        OnOff,
        TrueFalse,
        YesNo,
        Number,
        OnOffQuoted,
        TrueFalseQuoted,
        YesNoQuoted,
        NumberQuoted
    }

    /// <summary>
    /// Dec is 0, so an unset NumberPrintTypes prints in decimal.
    /// </summary>
    public enum NumberPrintTypes
    {
        Dec,
        Hex
    }
}

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Enums
{
    public enum ChangeUsersLoginActions
    {
        Auto_Fix,
        Report,
        Update_One
    }

    /// <summary>
    /// Level 0 object types of the extended property procedures; the default (0) is no level.
    /// </summary>
    public enum EPLevel0Types
    {
        /// <summary>
        /// Numbering starts at 1 so that 0 has no named member. The same name has different numbers
        /// in different level enums: TYPE is 2 here but 12 in EPLevel1Types, and TRIGGER is 14 here
        /// but 6 in EPLevel2Types. Values of different level enums must not be cast into one
        /// another.
        /// </summary>
        USER = 1,
        TYPE,
        ASSEMBLY,
        CONTRACT,
        EVENT_NOTIFICATION,
        FILEGROUP,
        MESSAGETYPE,
        PARTITION_FUNCTION,
        PARTITION_SCHEME,
        REMOTE_SERVICE_BINDING,
        ROUTE,
        SCHEMA,
        SERVICE,
        TRIGGER,
        DATABASE_FILE,
        SYMMETRIC_KEY,
        CERTIFICATE,
        ASYMMETRIC_KEY
    }

    /// <summary>
    /// Starts at 1 like level 0, so default(EPLevel1Types) is 0, which has no named member.
    /// </summary>
    public enum EPLevel1Types
    {
        TABLE = 1,
        VIEW,
        PROCEDURE,
        FUNCTION,
        DEFAULT,
        RULE,
        AGGREGATE,
        LOGICAL_FILE_NAME,
        QUEUE,
        SYNONYM,
        TABLE_TYPE,
        TYPE,
        XML_SCHEMA_COLLECTION
    }

    /// <summary>
    /// Starts at 1 as well. EVENT_NOTIFICATION is 3 here against 5 at level 0.
    /// </summary>
    public enum EPLevel2Types
    {
        COLUMN = 1,
        CONSTRAINT,
        EVENT_NOTIFICATION,
        INDEX,
        PARAMETER,
        TRIGGER
    }

    public enum FullTextColumnActions
    {
        Add,
        Drop
    }

    public enum FullTextTableActions
    {
        Create,
        Drop,
        Activate,
        Deactivate,
        Start_change_tracking,
        Stop_change_tracking,
        Update_index,
        Start_background_updateindex,
        Stop_background_updateindex,
        Start_full,
        Start_incremental,
        Stop
    }

    public enum FulltextCatalogActions
    {
        Create,
        Drop,
        StartIncremental,
        StartFull,
        Stop,
        Rebuild
    }

    public enum IndexOptions
    {
        AllowPageLocks,
        AllowRowLocks,
        DisAllowPageLocks,
        DisAllowRowLocks
    }

    public enum PasswordEncryptionOptions
    {
        Null,
        SkipEncryption,
        SkipEncryptionOld
    }

    public enum RefreshSqlModuleNamespaces
    {
        /// <summary>
        /// None is 0, so an unset value of this enum, and of the two None-first enums below, is
        /// None.
        /// </summary>
        None,
        DATABASE_DDL_TRIGGER,
        SERVER_DDL_TRIGGER
    }

    public enum RenameObjectTypes
    {
        None,
        COLUMN,
        DATABASE,
        INDEX,
        OBJECT,
        USERDATATYPE
    }

    public enum SetTriggerOrderNamespaces
    {
        None,
        DATABASE,
        SERVER
    }

    /// <summary>
    /// Unlike the enums around it, None is last, with the value 2. An unset SetTriggerOrders is
    /// therefore First, not None.
    /// </summary>
    public enum SetTriggerOrders
    {
        First,
        Last,
        None
    }

    public enum TableOptions
    {
        TableLockOnBulkLoad,
        InsertRowLock,
        TextInRow,
        LargeValueTypesOutOfRow,
        /// <summary>
        /// BehaviourStrategies.TestTableOption looks for the printed form of this value to run
        /// sp_tableoption out of the transaction.
        /// </summary>
        VardecimalStorageFormat
    }
}
