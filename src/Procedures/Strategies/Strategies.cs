/*
 * Turns typed option values into the literal text of T-SQL procedure arguments. Each public method
 * takes a value and the ParameterList being built and returns the string to emit, so every one
 * fits the Func<T, ParameterList, String> shape that BoolHandling returns. Most are fixed switches
 * from an enum member to a single-quoted literal and throw ApplicationException for any member
 * they do not list. A few read the ParameterList: BoolHandling reads the context's preferred
 * boolean styles, TableOptionValueHandling reads the option name already set, and
 * FullTextColumnLanguageHandling uses the context's number printer. The only shared state is the
 * static converter cache on the boolean path, and the string helpers escape embedded quotes by
 * doubling them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Enums;
using Quest.Schema.MSSQL.Interfaces.Enums;
using Quest.Schema.MSSQL.Interfaces.Utils.Languages;
using Quest.Shared.Memorizing;
using Quest.Shared.Utils.StringHelper;

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Strategies
{
    /// <summary>
    /// Every public method here has the shape (value, ParameterList) → String, so each can be
    /// passed around as a Func delegate. Apart from the read-only converter cache, no member keeps
    /// state between calls, so one method can format any number of parameters.
    /// </summary>
    internal static class Strategies
    {
        #region SpecialValue methods

        /// <summary>
        /// Extra capacity added to the value and prefix lengths when QuotedHandling sizes its
        /// StringBuilder. It covers the closing quote with one character to spare. For "abc" with
        /// Quoted the capacity is 3+1+2=6 and the result 'abc' is 5 long. Doubled quotes can go
        /// past it, and the builder then grows.
        /// </summary>
        private const int SingleQuoteEpsilon = 2;

        /// <summary>
        /// Returns the value unchanged, with no quoting or escaping, so the caller's text is
        /// emitted exactly as given. The parameter list plays no part in the result.
        /// </summary>
        public static String AsIs(String value, ParameterList parameters)
        {
            return value;
        }


        /// <summary>
        /// Builds a strategy for a boolean parameter that may print only in the listed styles. The
        /// returned delegate captures the types array and calls the private overload on each use,
        /// so the style is picked from whatever context is current at that call. The array needs at
        /// least one entry, because the overload falls back to its first element.
        /// </summary>
        public static Func<Boolean, ParameterList, String> BoolHandling(params BoolValueTypes[] types)
        {
            return delegate(Boolean value, ParameterList list) { return BoolHandling(value, types, list); };
        }

        /// <summary>
        /// Picks the print style: start from the first allowed type, then walk the context's
        /// priority list and take the first entry that is also allowed. Example: with allowed
        /// {Number, TrueFalseQuoted} and priority {OnOff, TrueFalseQuoted, Number}, the result is
        /// TrueFalseQuoted, so true prints 'TRUE'. If the two lists share nothing, the style stays
        /// Number and true prints 1.
        /// </summary>
        private static String BoolHandling(Boolean value, IList<BoolValueTypes> types, ParameterList parameters)
        {
            // Default used when no priority entry matches. With an empty types array this index
            // throws before the loop is reached.
            BoolValueTypes type = types[0];
            // The order comes from the context's list, not from the order of types, so the same
            // strategy can print differently under different contexts.
            foreach (BoolValueTypes currentType in parameters.Context.BoolValuePrintTypePriority)
            {
                if (types.Contains(currentType))
                {
                    type = currentType;
                    // Stopping at the first hit makes the context's ordering decide; later matches
                    // are ignored.
                    break;
                }
            }
            // The converter is fetched from the static cache, which is constructed with
            // GetConverter as its factory, so each style resolves to one of the fixed delegates in
            // that switch.
            Func<Boolean, String> converter = ms_converters.GetValue(type);

            // The chosen delegate only decides the spelling; the boolean itself picks between its
            // two words.
            return converter(value);
        }

        /// <summary>
        /// Shared by all calls in the class and built around GetConverter. A new BoolValueTypes
        /// member therefore needs a matching case in that switch before it can be printed.
        /// </summary>
        private static readonly ObjectCache<BoolValueTypes, Func<Boolean, String>> ms_converters =
            new ObjectCache<BoolValueTypes, Func<bool, string>>(GetConverter);

        /// <summary>
        /// Maps a print style to a delegate that renders true and false. The quoted styles return
        /// the same words wrapped in single quotes: NumberQuoted gives '1'/'0' where Number gives
        /// 1/0. A style with no case throws instead of falling back to a default.
        /// </summary>
        private static Func<Boolean, String> GetConverter(BoolValueTypes type)
        {
            switch (type)
            {
                case BoolValueTypes.OnOff:
                    // Unquoted keywords, emitted as bare words in the SQL text.
                    return delegate(Boolean value) { return value ? "ON" : "OFF"; };
                case BoolValueTypes.TrueFalse:
                    return delegate(Boolean value) { return value ? "TRUE" : "FALSE"; };
                case BoolValueTypes.YesNo:
                    return delegate(Boolean value) { return value ? "YES" : "NO"; };
                case BoolValueTypes.Number:
                    return delegate(Boolean value) { return value ? "1" : "0"; };
                // From here on, each style repeats an unquoted one above, with its words inside
                // single quotes so they reach SQL as string literals.
                case BoolValueTypes.OnOffQuoted:
                    return delegate(Boolean value) { return value ? "'ON'" : "'OFF'"; };
                case BoolValueTypes.TrueFalseQuoted:
                    return delegate(Boolean value) { return value ? "'TRUE'" : "'FALSE'"; };
                case BoolValueTypes.YesNoQuoted:
                    return delegate(Boolean value) { return value ? "'YES'" : "'NO'"; };
                case BoolValueTypes.NumberQuoted:
                    return delegate(Boolean value) { return value ? "'1'" : "'0'"; };
            }
            // Reached only by a BoolValueTypes value that has no case above, for example an
            // integer cast to the enum.
            throw new ApplicationException("Wrong logical branch.");
        }

        /// <summary>
        /// Makes a plain single-quoted literal with embedded quotes doubled; O'Brien becomes
        /// 'O''Brien'.
        /// </summary>
        public static String Quoted(String value, ParameterList parameters)
        {
            return QuotedHandling(value, "\'");
        }

        /// <summary>
        /// Same escaping as Quoted but with the N prefix that marks a Unicode literal in T-SQL;
        /// O'Brien becomes N'O''Brien'.
        /// </summary>
        public static String NQuoted(String value, ParameterList parameters)
        {
            return QuotedHandling(value, "N\'");
        }

        /// <summary>
        /// Builds the literal in a fixed order: double every single quote in the value, then insert
        /// the prefix at the front, then append the closing quote. Doubling must come first, or the
        /// quote inside the prefix and the closing quote would be doubled too. A null value throws
        /// NullReferenceException at value.Length.
        /// </summary>
        private static String QuotedHandling(String value, String beginPart)
        {
            // Starting size only. For NQuoted with "abc" it is 3+2+2=7, and the result N'abc' is 6
            // long.
            StringBuilder builder = new StringBuilder(value.Length + beginPart.Length + SingleQuoteEpsilon);
            builder.Append(value);
            // Replace runs over the whole builder, which at this point holds only the value, so
            // just the caller's quotes are doubled.
            builder.Replace("\'", "\'\'");
            // Inserting at index 0 puts the prefix, such as N', ahead of the escaped text without
            // touching it.
            builder.Insert(0, beginPart);
            builder.Append("\'");

            return builder.ToString();
        }

        /// <summary>
        /// True gives the quoted word 'futureonly'; false gives an unquoted NULL, so false passes a
        /// SQL null rather than a string.
        /// </summary>
        public static String FutureOnlyHandling(Boolean value, ParameterList parameters)
        {
            if (!value) return "NULL";

            return "'futureonly'";
        }

        /// <summary>
        /// Both results are quoted strings: false gives 'NOT NULL' and true gives 'NULL'. Unlike
        /// the bare NULL returned elsewhere in this class, both reach SQL as text.
        /// </summary>
        public static String NullTypeHandling(Boolean value, ParameterList parameters)
        {
            if (!value) return "'NOT NULL'";

            return "'NULL'";
        }

        /// <summary>
        /// Null maps to an unquoted NULL and the two skip options map to lowercase quoted words;
        /// any other member throws ApplicationException.
        /// </summary>
        public static String EncryptionOptionHandling(PasswordEncryptionOptions value, ParameterList parameters)
        {
            switch (value)
            {
                case PasswordEncryptionOptions.Null:
                    return "NULL";
                case PasswordEncryptionOptions.SkipEncryption:
                    return "'skip_encryption'";
                case PasswordEncryptionOptions.SkipEncryptionOld:
                    return "'skip_encryption_old'";
            }
            throw new ApplicationException("Wrong logical branch.");
        }

        /// <summary>
        /// A null array gives an unquoted NULL. Any other array, an empty one included, goes to
        /// HexProcessor.ToHex with its second argument true, and that call's text is returned
        /// without further quoting.
        /// </summary>
        public static String SIDHandling(Byte[] value, ParameterList parameters)
        {
            // Tests the reference only, so ToHex is never handed a null array.
            if (Object.ReferenceEquals(value, null))
            {
                return "NULL";
            }
            return HexProcessor.ToHex(value, true);
        }

        /// <summary>
        /// Each action becomes its lowercase name in quotes, for example Update_One → 'update_one';
        /// members not listed throw.
        /// </summary>
        public static String ChangeUsersLoginActionHandling(ChangeUsersLoginActions value, ParameterList parameters)
        {
            switch (value)
            {
                case ChangeUsersLoginActions.Auto_Fix:
                    return "\'auto_fix\'";

                case ChangeUsersLoginActions.Report:
                    return "\'report\'";

                case ChangeUsersLoginActions.Update_One:
                    return "\'update_one\'";
            }
            throw new ApplicationException("Wrong logical branch.");
        }

        /// <summary>
        /// Each case returns the member name in lowercase, quoted, for example
        /// Start_background_updateindex → 'start_background_updateindex'. Members without a case
        /// fall through to the exception.
        /// </summary>
        public static String FullTextTableActionHandling(FullTextTableActions value, ParameterList parameters)
        {
            switch (value)
            {
                case FullTextTableActions.Create:
                    return "\'create\'";
                case FullTextTableActions.Drop:
                    return "\'drop\'";
                case FullTextTableActions.Activate:
                    return "\'activate\'";
                case FullTextTableActions.Deactivate:
                    return "\'deactivate\'";
                case FullTextTableActions.Start_change_tracking:
                    return "\'start_change_tracking\'";
                case FullTextTableActions.Stop_change_tracking:
                    return "\'stop_change_tracking\'";
                case FullTextTableActions.Update_index:
                    return "\'update_index\'";
                case FullTextTableActions.Start_background_updateindex:
                    return "\'start_background_updateindex\'";
                case FullTextTableActions.Stop_background_updateindex:
                    return "\'stop_background_updateindex\'";
                case FullTextTableActions.Start_full:
                    return "\'start_full\'";
                case FullTextTableActions.Start_incremental:
                    return "\'start_incremental\'";
                case FullTextTableActions.Stop:
                    return "\'stop\'";
            }
            throw new ApplicationException("Wrong logical branch.");
        }

        /// <summary>
        /// Only Add and Drop are handled, as 'add' and 'drop'; any other value throws.
        /// </summary>
        public static String FullTextColumnActionHandling(FullTextColumnActions value, ParameterList parameters)
        {
            switch (value)
            {
                case FullTextColumnActions.Add:
                    return "\'add\'";
                case FullTextColumnActions.Drop:
                    return "\'drop\'";
            }
            throw new ApplicationException("Wrong logical branch.");
        }

        /// <summary>
        /// Unlike the lowercase action keywords elsewhere, these literals keep the mixed case of
        /// the member names, for example DisAllowRowLocks → 'DisAllowRowLocks'.
        /// </summary>
        public static String IndexOptionHandling(IndexOptions value, ParameterList parameters)
        {
            switch (value)
            {
                case IndexOptions.AllowPageLocks:
                    return "\'AllowPageLocks\'";
                case IndexOptions.AllowRowLocks:
                    return "\'AllowRowLocks\'";
                case IndexOptions.DisAllowPageLocks:
                    return "\'DisAllowPageLocks\'";
                case IndexOptions.DisAllowRowLocks:
                    return "\'DisAllowRowLocks\'";
            }
            throw new ApplicationException("Wrong logical branch.");
        }

        /// <summary>
        /// None returns a null reference, not the text NULL that RenameObjectTypeHandling and
        /// SetTriggerOrderNamespaceHandling return for their None members. For None the caller gets
        /// no literal at all.
        /// </summary>
        public static String RefreshSqlModuleNamespaceHandling(RefreshSqlModuleNamespaces value, ParameterList parameters)
        {
            switch (value)
            {
                case RefreshSqlModuleNamespaces.None:
                    // A C# null, not a SQL literal; callers must handle it separately from a
                    // string result.
                    return null;
                case RefreshSqlModuleNamespaces.DATABASE_DDL_TRIGGER:
                    return "\'DATABASE_DDL_TRIGGER\'";
                case RefreshSqlModuleNamespaces.SERVER_DDL_TRIGGER:
                    return "\'SERVER_DDL_TRIGGER\'";
            }
            throw new ApplicationException("Wrong logical branch.");
        }

        /// <summary>
        /// Object kinds become uppercase quoted words, and None becomes an unquoted NULL so no
        /// object type is passed.
        /// </summary>
        public static String RenameObjectTypeHandling(RenameObjectTypes value, ParameterList parameters)
        {
            switch (value)
            {
                case RenameObjectTypes.COLUMN:
                    return "\'COLUMN\'";
                case RenameObjectTypes.DATABASE:
                    return "\'DATABASE\'";
                case RenameObjectTypes.INDEX:
                    return "\'INDEX\'";
                case RenameObjectTypes.OBJECT:
                    return "\'OBJECT\'";
                case RenameObjectTypes.USERDATATYPE:
                    return "\'USERDATATYPE\'";
                case RenameObjectTypes.None:
                    return "NULL";
            }
            throw new ApplicationException("Wrong logical branch.");
        }

        /// <summary>
        /// None becomes an unquoted NULL; DATABASE and SERVER become quoted uppercase words.
        /// </summary>
        public static String SetTriggerOrderNamespaceHandling(SetTriggerOrderNamespaces value, ParameterList parameters)
        {
            switch (value)
            {
                case SetTriggerOrderNamespaces.None:
                    return "NULL";
                case SetTriggerOrderNamespaces.DATABASE:
                    return "\'DATABASE\'";
                case SetTriggerOrderNamespaces.SERVER:
                    return "\'SERVER\'";
            }
            throw new ApplicationException("Wrong logical branch.");
        }

        /// <summary>
        /// Each listed event type returns its own member name in single quotes, for example
        /// CREATE_TABLE → 'CREATE_TABLE'. Any member without a case reaches the exception after the
        /// switch.
        /// </summary>
        public static String SetTriggerOrderEventHandling(EventTypes value, ParameterList parameters)
        {
            switch (value)
            {
                // Each literal is written out by hand, not derived from the enum name, so renaming
                // a member leaves its output unchanged, and a new member prints nothing until it
                // gets a case.
                case EventTypes.RESTORE_SERVICE_MASTER_KEY:
                    return "'RESTORE_SERVICE_MASTER_KEY'";

                case EventTypes.BACKUP_SERVICE_MASTER_KEY:
                    return "'BACKUP_SERVICE_MASTER_KEY'";

                // ALTER_AUTHORIZATION, ALTER_AUTHORIZATION_SERVER and ALTER_AUTHORIZATION_DATABASE
                // are separate members, each with its own literal.
                case EventTypes.ALTER_AUTHORIZATION:
                    return "'ALTER_AUTHORIZATION'";

                case EventTypes.INSERT:
                    return "'INSERT'";

                case EventTypes.UPDATE:
                    return "'UPDATE'";

                case EventTypes.DELETE:
                    return "'DELETE'";

                case EventTypes.CREATE_TABLE:
                    return "'CREATE_TABLE'";

                case EventTypes.ALTER_TABLE:
                    return "'ALTER_TABLE'";

                case EventTypes.DROP_TABLE:
                    return "'DROP_TABLE'";

                case EventTypes.CREATE_INDEX:
                    return "'CREATE_INDEX'";

                case EventTypes.ALTER_INDEX:
                    return "'ALTER_INDEX'";

                case EventTypes.DROP_INDEX:
                    return "'DROP_INDEX'";

                case EventTypes.CREATE_STATISTICS:
                    return "'CREATE_STATISTICS'";

                case EventTypes.UPDATE_STATISTICS:
                    return "'UPDATE_STATISTICS'";

                case EventTypes.DROP_STATISTICS:
                    return "'DROP_STATISTICS'";

                case EventTypes.CREATE_SYNONYM:
                    return "'CREATE_SYNONYM'";

                case EventTypes.DROP_SYNONYM:
                    return "'DROP_SYNONYM'";

                case EventTypes.CREATE_VIEW:
                    return "'CREATE_VIEW'";

                case EventTypes.ALTER_VIEW:
                    return "'ALTER_VIEW'";

                case EventTypes.DROP_VIEW:
                    return "'DROP_VIEW'";

                case EventTypes.CREATE_PROCEDURE:
                    return "'CREATE_PROCEDURE'";

                case EventTypes.ALTER_PROCEDURE:
                    return "'ALTER_PROCEDURE'";

                case EventTypes.DROP_PROCEDURE:
                    return "'DROP_PROCEDURE'";

                case EventTypes.CREATE_FUNCTION:
                    return "'CREATE_FUNCTION'";

                case EventTypes.ALTER_FUNCTION:
                    return "'ALTER_FUNCTION'";

                case EventTypes.DROP_FUNCTION:
                    return "'DROP_FUNCTION'";

                case EventTypes.CREATE_TRIGGER:
                    return "'CREATE_TRIGGER'";

                case EventTypes.ALTER_TRIGGER:
                    return "'ALTER_TRIGGER'";

                case EventTypes.DROP_TRIGGER:
                    return "'DROP_TRIGGER'";

                case EventTypes.CREATE_EVENT_NOTIFICATION:
                    return "'CREATE_EVENT_NOTIFICATION'";

                case EventTypes.DROP_EVENT_NOTIFICATION:
                    return "'DROP_EVENT_NOTIFICATION'";

                case EventTypes.CREATE_TYPE:
                    return "'CREATE_TYPE'";

                case EventTypes.DROP_TYPE:
                    return "'DROP_TYPE'";

                case EventTypes.CREATE_ASSEMBLY:
                    return "'CREATE_ASSEMBLY'";

                case EventTypes.ALTER_ASSEMBLY:
                    return "'ALTER_ASSEMBLY'";

                case EventTypes.DROP_ASSEMBLY:
                    return "'DROP_ASSEMBLY'";

                case EventTypes.CREATE_USER:
                    return "'CREATE_USER'";

                case EventTypes.ALTER_USER:
                    return "'ALTER_USER'";

                case EventTypes.DROP_USER:
                    return "'DROP_USER'";

                case EventTypes.CREATE_ROLE:
                    return "'CREATE_ROLE'";

                case EventTypes.ALTER_ROLE:
                    return "'ALTER_ROLE'";

                case EventTypes.DROP_ROLE:
                    return "'DROP_ROLE'";

                case EventTypes.CREATE_APPLICATION_ROLE:
                    return "'CREATE_APPLICATION_ROLE'";

                case EventTypes.ALTER_APPLICATION_ROLE:
                    return "'ALTER_APPLICATION_ROLE'";

                case EventTypes.DROP_APPLICATION_ROLE:
                    return "'DROP_APPLICATION_ROLE'";

                case EventTypes.CREATE_SCHEMA:
                    return "'CREATE_SCHEMA'";

                case EventTypes.ALTER_SCHEMA:
                    return "'ALTER_SCHEMA'";

                case EventTypes.DROP_SCHEMA:
                    return "'DROP_SCHEMA'";

                case EventTypes.CREATE_LOGIN:
                    return "'CREATE_LOGIN'";

                case EventTypes.ALTER_LOGIN:
                    return "'ALTER_LOGIN'";

                case EventTypes.DROP_LOGIN:
                    return "'DROP_LOGIN'";

                // Like every entry in this switch, LOGON is emitted in uppercase inside plain
                // quotes, with no N prefix.
                case EventTypes.LOGON:
                    return "'LOGON'";

                case EventTypes.CREATE_MESSAGE_TYPE:
                    return "'CREATE_MESSAGE_TYPE'";

                case EventTypes.ALTER_MESSAGE_TYPE:
                    return "'ALTER_MESSAGE_TYPE'";

                case EventTypes.DROP_MESSAGE_TYPE:
                    return "'DROP_MESSAGE_TYPE'";

                case EventTypes.CREATE_CONTRACT:
                    return "'CREATE_CONTRACT'";

                case EventTypes.DROP_CONTRACT:
                    return "'DROP_CONTRACT'";

                case EventTypes.CREATE_QUEUE:
                    return "'CREATE_QUEUE'";

                case EventTypes.ALTER_QUEUE:
                    return "'ALTER_QUEUE'";

                case EventTypes.DROP_QUEUE:
                    return "'DROP_QUEUE'";

                case EventTypes.BROKER_QUEUE_DISABLED:
                    return "'BROKER_QUEUE_DISABLED'";

                case EventTypes.CREATE_SERVICE:
                    return "'CREATE_SERVICE'";

                case EventTypes.ALTER_SERVICE:
                    return "'ALTER_SERVICE'";

                case EventTypes.DROP_SERVICE:
                    return "'DROP_SERVICE'";

                case EventTypes.CREATE_ROUTE:
                    return "'CREATE_ROUTE'";

                case EventTypes.ALTER_ROUTE:
                    return "'ALTER_ROUTE'";

                case EventTypes.DROP_ROUTE:
                    return "'DROP_ROUTE'";

                case EventTypes.GRANT_SERVER:
                    return "'GRANT_SERVER'";

                case EventTypes.DENY_SERVER:
                    return "'DENY_SERVER'";

                case EventTypes.REVOKE_SERVER:
                    return "'REVOKE_SERVER'";

                case EventTypes.GRANT_DATABASE:
                    return "'GRANT_DATABASE'";

                case EventTypes.DENY_DATABASE:
                    return "'DENY_DATABASE'";

                case EventTypes.REVOKE_DATABASE:
                    return "'REVOKE_DATABASE'";

                case EventTypes.QUEUE_ACTIVATION:
                    return "'QUEUE_ACTIVATION'";

                case EventTypes.CREATE_REMOTE_SERVICE_BINDING:
                    return "'CREATE_REMOTE_SERVICE_BINDING'";

                case EventTypes.ALTER_REMOTE_SERVICE_BINDING:
                    return "'ALTER_REMOTE_SERVICE_BINDING'";

                case EventTypes.DROP_REMOTE_SERVICE_BINDING:
                    return "'DROP_REMOTE_SERVICE_BINDING'";

                case EventTypes.CREATE_XML_SCHEMA_COLLECTION:
                    return "'CREATE_XML_SCHEMA_COLLECTION'";

                case EventTypes.ALTER_XML_SCHEMA_COLLECTION:
                    return "'ALTER_XML_SCHEMA_COLLECTION'";

                case EventTypes.DROP_XML_SCHEMA_COLLECTION:
                    return "'DROP_XML_SCHEMA_COLLECTION'";

                case EventTypes.CREATE_ENDPOINT:
                    return "'CREATE_ENDPOINT'";

                case EventTypes.ALTER_ENDPOINT:
                    return "'ALTER_ENDPOINT'";

                case EventTypes.DROP_ENDPOINT:
                    return "'DROP_ENDPOINT'";

                case EventTypes.CREATE_PARTITION_FUNCTION:
                    return "'CREATE_PARTITION_FUNCTION'";

                case EventTypes.ALTER_PARTITION_FUNCTION:
                    return "'ALTER_PARTITION_FUNCTION'";

                case EventTypes.DROP_PARTITION_FUNCTION:
                    return "'DROP_PARTITION_FUNCTION'";

                case EventTypes.CREATE_PARTITION_SCHEME:
                    return "'CREATE_PARTITION_SCHEME'";

                case EventTypes.ALTER_PARTITION_SCHEME:
                    return "'ALTER_PARTITION_SCHEME'";

                case EventTypes.DROP_PARTITION_SCHEME:
                    return "'DROP_PARTITION_SCHEME'";

                case EventTypes.CREATE_CERTIFICATE:
                    return "'CREATE_CERTIFICATE'";

                case EventTypes.ALTER_CERTIFICATE:
                    return "'ALTER_CERTIFICATE'";

                case EventTypes.DROP_CERTIFICATE:
                    return "'DROP_CERTIFICATE'";

                case EventTypes.CREATE_DATABASE:
                    return "'CREATE_DATABASE'";

                case EventTypes.ALTER_DATABASE:
                    return "'ALTER_DATABASE'";

                case EventTypes.DROP_DATABASE:
                    return "'DROP_DATABASE'";

                // These scoped variants spell out the scope in the literal, so
                // 'ALTER_AUTHORIZATION_SERVER' and 'ALTER_AUTHORIZATION' reach SQL as different
                // strings.
                case EventTypes.ALTER_AUTHORIZATION_SERVER:
                    return "'ALTER_AUTHORIZATION_SERVER'";

                case EventTypes.ALTER_AUTHORIZATION_DATABASE:
                    return "'ALTER_AUTHORIZATION_DATABASE'";

                case EventTypes.CREATE_XML_INDEX:
                    return "'CREATE_XML_INDEX'";

                case EventTypes.ADD_ROLE_MEMBER:
                    return "'ADD_ROLE_MEMBER'";

                case EventTypes.DROP_ROLE_MEMBER:
                    return "'DROP_ROLE_MEMBER'";

                case EventTypes.ADD_SERVER_ROLE_MEMBER:
                    return "'ADD_SERVER_ROLE_MEMBER'";

                case EventTypes.DROP_SERVER_ROLE_MEMBER:
                    return "'DROP_SERVER_ROLE_MEMBER'";

                case EventTypes.ALTER_EXTENDED_PROPERTY:
                    return "'ALTER_EXTENDED_PROPERTY'";

                case EventTypes.ALTER_FULLTEXT_CATALOG:
                    return "'ALTER_FULLTEXT_CATALOG'";

                case EventTypes.ALTER_FULLTEXT_INDEX:
                    return "'ALTER_FULLTEXT_INDEX'";

                case EventTypes.ALTER_INSTANCE:
                    return "'ALTER_INSTANCE'";

                case EventTypes.ALTER_MESSAGE:
                    return "'ALTER_MESSAGE'";

                case EventTypes.ALTER_PLAN_GUIDE:
                    return "'ALTER_PLAN_GUIDE'";

                case EventTypes.ALTER_REMOTE_SERVER:
                    return "'ALTER_REMOTE_SERVER'";

                case EventTypes.BIND_DEFAULT:
                    return "'BIND_DEFAULT'";

                case EventTypes.BIND_RULE:
                    return "'BIND_RULE'";

                case EventTypes.CREATE_DEFAULT:
                    return "'CREATE_DEFAULT'";

                case EventTypes.CREATE_EXTENDED_PROCEDURE:
                    return "'CREATE_EXTENDED_PROCEDURE'";

                case EventTypes.CREATE_EXTENDED_PROPERTY:
                    return "'CREATE_EXTENDED_PROPERTY'";

                case EventTypes.CREATE_FULLTEXT_CATALOG:
                    return "'CREATE_FULLTEXT_CATALOG'";

                case EventTypes.CREATE_FULLTEXT_INDEX:
                    return "'CREATE_FULLTEXT_INDEX'";

                case EventTypes.CREATE_LINKED_SERVER:
                    return "'CREATE_LINKED_SERVER'";

                case EventTypes.CREATE_LINKED_SERVER_LOGIN:
                    return "'CREATE_LINKED_SERVER_LOGIN'";

                case EventTypes.CREATE_MESSAGE:
                    return "'CREATE_MESSAGE'";

                case EventTypes.CREATE_PLAN_GUIDE:
                    return "'CREATE_PLAN_GUIDE'";

                case EventTypes.CREATE_RULE:
                    return "'CREATE_RULE'";

                case EventTypes.CREATE_REMOTE_SERVER:
                    return "'CREATE_REMOTE_SERVER'";

                case EventTypes.DROP_DEFAULT:
                    return "'DROP_DEFAULT'";

                case EventTypes.DROP_EXTENDED_PROCEDURE:
                    return "'DROP_EXTENDED_PROCEDURE'";

                case EventTypes.DROP_EXTENDED_PROPERTY:
                    return "'DROP_EXTENDED_PROPERTY'";

                case EventTypes.DROP_FULLTEXT_CATALOG:
                    return "'DROP_FULLTEXT_CATALOG'";

                case EventTypes.DROP_FULLTEXT_INDEX:
                    return "'DROP_FULLTEXT_INDEX'";

                case EventTypes.DROP_LINKED_SERVER_LOGIN:
                    return "'DROP_LINKED_SERVER_LOGIN'";

                case EventTypes.DROP_MESSAGE:
                    return "'DROP_MESSAGE'";

                case EventTypes.DROP_PLAN_GUIDE:
                    return "'DROP_PLAN_GUIDE'";

                case EventTypes.DROP_RULE:
                    return "'DROP_RULE'";

                case EventTypes.DROP_REMOTE_SERVER:
                    return "'DROP_REMOTE_SERVER'";

                // RENAME maps to the single word 'RENAME', not to an object-specific name.
                case EventTypes.RENAME:
                    return "'RENAME'";

                case EventTypes.UNBIND_DEFAULT:
                    return "'UNBIND_DEFAULT'";

                case EventTypes.UNBIND_RULE:
                    return "'UNBIND_RULE'";

                case EventTypes.CREATE_SYMMETRIC_KEY:
                    return "'CREATE_SYMMETRIC_KEY'";

                case EventTypes.ALTER_SYMMETRIC_KEY:
                    return "'ALTER_SYMMETRIC_KEY'";

                case EventTypes.DROP_SYMMETRIC_KEY:
                    return "'DROP_SYMMETRIC_KEY'";

                case EventTypes.CREATE_ASYMMETRIC_KEY:
                    return "'CREATE_ASYMMETRIC_KEY'";

                case EventTypes.ALTER_ASYMMETRIC_KEY:
                    return "'ALTER_ASYMMETRIC_KEY'";

                case EventTypes.DROP_ASYMMETRIC_KEY:
                    return "'DROP_ASYMMETRIC_KEY'";

                case EventTypes.ALTER_SERVICE_MASTER_KEY:
                    return "'ALTER_SERVICE_MASTER_KEY'";

                case EventTypes.CREATE_MASTER_KEY:
                    return "'CREATE_MASTER_KEY'";

                case EventTypes.ALTER_MASTER_KEY:
                    return "'ALTER_MASTER_KEY'";

                case EventTypes.DROP_MASTER_KEY:
                    return "'DROP_MASTER_KEY'";

                case EventTypes.ADD_SIGNATURE_SCHEMA_OBJECT:
                    return "'ADD_SIGNATURE_SCHEMA_OBJECT'";

                case EventTypes.DROP_SIGNATURE_SCHEMA_OBJECT:
                    return "'DROP_SIGNATURE_SCHEMA_OBJECT'";

                case EventTypes.ADD_SIGNATURE:
                    return "'ADD_SIGNATURE'";

                case EventTypes.DROP_SIGNATURE:
                    return "'DROP_SIGNATURE'";

                case EventTypes.CREATE_CREDENTIAL:
                    return "'CREATE_CREDENTIAL'";

                case EventTypes.ALTER_CREDENTIAL:
                    return "'ALTER_CREDENTIAL'";

                case EventTypes.DROP_CREDENTIAL:
                    return "'DROP_CREDENTIAL'";

                case EventTypes.DROP_LINKED_SERVER:
                    return "'DROP_LINKED_SERVER'";

                case EventTypes.ALTER_LINKED_SERVER:
                    return "'ALTER_LINKED_SERVER'";

                case EventTypes.CREATE_EVENT_SESSION:
                    return "'CREATE_EVENT_SESSION'";

                case EventTypes.ALTER_EVENT_SESSION:
                    return "'ALTER_EVENT_SESSION'";

                case EventTypes.DROP_EVENT_SESSION:
                    return "'DROP_EVENT_SESSION'";

                case EventTypes.CREATE_RESOURCE_POOL:
                    return "'CREATE_RESOURCE_POOL'";

                case EventTypes.ALTER_RESOURCE_POOL:
                    return "'ALTER_RESOURCE_POOL'";

                case EventTypes.DROP_RESOURCE_POOL:
                    return "'DROP_RESOURCE_POOL'";

                case EventTypes.CREATE_WORKLOAD_GROUP:
                    return "'CREATE_WORKLOAD_GROUP'";

                case EventTypes.ALTER_WORKLOAD_GROUP:
                    return "'ALTER_WORKLOAD_GROUP'";

                case EventTypes.DROP_WORKLOAD_GROUP:
                    return "'DROP_WORKLOAD_GROUP'";

                case EventTypes.ALTER_RESOURCE_GOVERNOR_CONFIG:
                    return "'ALTER_RESOURCE_GOVERNOR_CONFIG'";

                case EventTypes.CREATE_SPATIAL_INDEX:
                    return "'CREATE_SPATIAL_INDEX'";

                case EventTypes.CREATE_CRYPTOGRAPHIC_PROVIDER:
                    return "'CREATE_CRYPTOGRAPHIC_PROVIDER'";

                case EventTypes.ALTER_CRYPTOGRAPHIC_PROVIDER:
                    return "'ALTER_CRYPTOGRAPHIC_PROVIDER'";

                case EventTypes.DROP_CRYPTOGRAPHIC_PROVIDER:
                    return "'DROP_CRYPTOGRAPHIC_PROVIDER'";

                case EventTypes.CREATE_DATABASE_ENCRYPTION_KEY:
                    return "'CREATE_DATABASE_ENCRYPTION_KEY'";

                case EventTypes.ALTER_DATABASE_ENCRYPTION_KEY:
                    return "'ALTER_DATABASE_ENCRYPTION_KEY'";

                case EventTypes.DROP_DATABASE_ENCRYPTION_KEY:
                    return "'DROP_DATABASE_ENCRYPTION_KEY'";

                case EventTypes.CREATE_BROKER_PRIORITY:
                    return "'CREATE_BROKER_PRIORITY'";

                case EventTypes.ALTER_BROKER_PRIORITY:
                    return "'ALTER_BROKER_PRIORITY'";

                case EventTypes.DROP_BROKER_PRIORITY:
                    return "'DROP_BROKER_PRIORITY'";

                case EventTypes.CREATE_SERVER_AUDIT:
                    return "'CREATE_SERVER_AUDIT'";

                case EventTypes.ALTER_SERVER_AUDIT:
                    return "'ALTER_SERVER_AUDIT'";

                case EventTypes.DROP_SERVER_AUDIT:
                    return "'DROP_SERVER_AUDIT'";

                case EventTypes.CREATE_SERVER_AUDIT_SPECIFICATION:
                    return "'CREATE_SERVER_AUDIT_SPECIFICATION'";

                case EventTypes.ALTER_SERVER_AUDIT_SPECIFICATION:
                    return "'ALTER_SERVER_AUDIT_SPECIFICATION'";

                case EventTypes.DROP_SERVER_AUDIT_SPECIFICATION:
                    return "'DROP_SERVER_AUDIT_SPECIFICATION'";

                case EventTypes.CREATE_DATABASE_AUDIT_SPECIFICATION:
                    return "'CREATE_DATABASE_AUDIT_SPECIFICATION'";

                case EventTypes.ALTER_DATABASE_AUDIT_SPECIFICATION:
                    return "'ALTER_DATABASE_AUDIT_SPECIFICATION'";

                case EventTypes.DROP_DATABASE_AUDIT_SPECIFICATION:
                    return "'DROP_DATABASE_AUDIT_SPECIFICATION'";

                case EventTypes.CREATE_FULLTEXT_STOPLIST:
                    return "'CREATE_FULLTEXT_STOPLIST'";

                case EventTypes.ALTER_FULLTEXT_STOPLIST:
                    return "'ALTER_FULLTEXT_STOPLIST'";

                case EventTypes.DROP_FULLTEXT_STOPLIST:
                    return "'DROP_FULLTEXT_STOPLIST'";

            }
            // Any EventTypes value with no case ends here, so adding a member to the enum needs a
            // matching case above.
            throw new ApplicationException("Wrong logical branch.");
        }

        /// <summary>
        /// None is emitted as the quoted word 'None', not as SQL NULL, unlike the None members of
        /// the namespace handlers.
        /// </summary>
        public static String SetTriggerOrderHandling(SetTriggerOrders value, ParameterList parameters)
        {
            switch (value)
            {
                case SetTriggerOrders.First:
                    return "\'First\'";
                case SetTriggerOrders.Last:
                    return "\'Last\'";
                case SetTriggerOrders.None:
                    return "\'None\'";
            }
            throw new ApplicationException("Wrong logical branch.");
        }

        /// <summary>
        /// Option names are written as lowercase words separated by spaces, for example
        /// TableLockOnBulkLoad → 'table lock on bulk load'.
        /// </summary>
        public static String TableOptionHandling(TableOptions value, ParameterList parameters)
        {
            switch (value)
            {
                case TableOptions.TableLockOnBulkLoad:
                    return "\'table lock on bulk load\'";
                case TableOptions.InsertRowLock:
                    return "\'insert row lock\'";
                case TableOptions.TextInRow:
                    return "\'text in row\'";
                case TableOptions.LargeValueTypesOutOfRow:
                    return "\'large value types out of row\'";
                case TableOptions.VardecimalStorageFormat:
                    return "\'vardecimal storage format\'";
            }
            throw new ApplicationException("Wrong logical branch.");
        }

        /// <summary>
        /// Formats the option's value according to which option is being set, which is read back
        /// from the same ParameterList under the option-name key. That parameter must be present
        /// and hold a TableOptions value when this runs. Example: TextInRow with 256 gives '256';
        /// InsertRowLock with 0 gives 'OFF'.
        /// </summary>
        public static String TableOptionValueHandling(Int16 value, ParameterList parameters)
        {
            // The output form depends on this parameter, not on the value passed in.
            TableOptions type = parameters.GetParameter<TableOptions>(Params.sp_tableoption.OptionName);

            switch (type)
            {
                case TableOptions.TableLockOnBulkLoad:
                case TableOptions.InsertRowLock:
                case TableOptions.LargeValueTypesOutOfRow:
                case TableOptions.VardecimalStorageFormat:
                    // Any nonzero value, negatives included, prints as 'ON'; only 0 prints 'OFF'.
                    return value == 0
                        ? "'OFF'"
                        : "'ON'";
                case TableOptions.TextInRow:
                    // TextInRow keeps the number itself in quotes, so 0 gives '0' rather than
                    // 'OFF'.
                    return String.Format("'{0}'", value);
            }
            // Reached when the option-name parameter holds a TableOptions value with no case
            // above.
            throw new ApplicationException("Wrong logical branch.");
        }

        /// <summary>
        /// Two-word actions are joined with an underscore in lowercase, for example
        /// StartIncremental → 'start_incremental'; unlisted members throw.
        /// </summary>
        public static String FulltextCatalogActionHandling(FulltextCatalogActions value, ParameterList parameters)
        {
            switch (value)
            {
                case FulltextCatalogActions.Create:
                    return "\'create\'";
                case FulltextCatalogActions.Drop:
                    return "\'drop\'";
                case FulltextCatalogActions.StartIncremental:
                    return "\'start_incremental\'";
                case FulltextCatalogActions.StartFull:
                    return "\'start_full\'";
                case FulltextCatalogActions.Stop:
                    return "\'stop\'";
                case FulltextCatalogActions.Rebuild:
                    return "\'rebuild\'";
            }
            throw new ApplicationException("Wrong logical branch.");
        }

        /// <summary>
        /// The nullable language is cast straight to Int32, so a null value throws
        /// InvalidOperationException. Otherwise the number is written by the context's NumberPrint,
        /// so its exact form follows that context.
        /// </summary>
        public static String FullTextColumnLanguageHandling(LanguageLCID? value, ParameterList parameters)
        {
            return parameters.Context.NumberPrint((Int32)value);
        }

        #endregion


        #region Extended property values

        /// <summary>
        /// Formatters for the three level-type arguments of extended-property calls. Each maps an
        /// enum member to an uppercase quoted name and throws ApplicationException for members it
        /// does not list.
        /// </summary>
        public static class ExtendedProperty
        {
            /// <summary>
            /// Underscores and joined words in member names become spaces in the output, for
            /// example PARTITION_FUNCTION → 'PARTITION FUNCTION' and MESSAGETYPE → 'MESSAGE TYPE'.
            /// </summary>
            public static String Level0Type(EPLevel0Types value, ParameterList list)
            {
                switch (value)
                {
                    case EPLevel0Types.USER:
                        return "'USER'";
                    case EPLevel0Types.TYPE:
                        return "'TYPE'";
                    case EPLevel0Types.ASSEMBLY:
                        return "'ASSEMBLY'";
                    case EPLevel0Types.CONTRACT:
                        return "'CONTRACT'";
                    case EPLevel0Types.EVENT_NOTIFICATION:
                        return "'EVENT NOTIFICATION'";
                    case EPLevel0Types.FILEGROUP:
                        return "'FILEGROUP'";
                    case EPLevel0Types.MESSAGETYPE:
                        return "'MESSAGE TYPE'";
                    case EPLevel0Types.PARTITION_FUNCTION:
                        return "'PARTITION FUNCTION'";
                    case EPLevel0Types.PARTITION_SCHEME:
                        return "'PARTITION SCHEME'";
                    case EPLevel0Types.REMOTE_SERVICE_BINDING:
                        return "'REMOTE SERVICE BINDING'";
                    case EPLevel0Types.ROUTE:
                        return "'ROUTE'";
                    case EPLevel0Types.SCHEMA:
                        return "'SCHEMA'";
                    case EPLevel0Types.SERVICE:
                        return "'SERVICE'";
                    case EPLevel0Types.TRIGGER:
                        return "'TRIGGER'";
                    case EPLevel0Types.DATABASE_FILE:
                        return "'DATABASE FILE'";
                    case EPLevel0Types.SYMMETRIC_KEY:
                        return "'SYMMETRIC KEY'";
                    case EPLevel0Types.CERTIFICATE:
                        return "'CERTIFICATE'";
                    case EPLevel0Types.ASYMMETRIC_KEY:
                        return "'ASYMMETRIC KEY'";
                }
                // Reached for any level-0 member with no case above.
                throw new ApplicationException("Wrong logical branch.");
            }

            /// <summary>
            /// Most underscores become spaces, for example LOGICAL_FILE_NAME → 'LOGICAL FILE NAME',
            /// but TABLE_TYPE keeps its underscore.
            /// </summary>
            public static String Level1Type(EPLevel1Types value, ParameterList list)
            {
                switch (value)
                {
                    case EPLevel1Types.TABLE:
                        return "'TABLE'";
                    case EPLevel1Types.VIEW:
                        return "'VIEW'";
                    case EPLevel1Types.PROCEDURE:
                        return "'PROCEDURE'";
                    case EPLevel1Types.FUNCTION:
                        return "'FUNCTION'";
                    case EPLevel1Types.DEFAULT:
                        return "'DEFAULT'";
                    case EPLevel1Types.RULE:
                        return "'RULE'";
                    case EPLevel1Types.AGGREGATE:
                        return "'AGGREGATE'";
                    case EPLevel1Types.LOGICAL_FILE_NAME:
                        return "'LOGICAL FILE NAME'";
                    case EPLevel1Types.QUEUE:
                        return "'QUEUE'";
                    case EPLevel1Types.SYNONYM:
                        return "'SYNONYM'";
                    // Keeps the underscore, unlike the other multi-word entries in this switch, so
                    // it prints 'TABLE_TYPE', not 'TABLE TYPE'.
                    case EPLevel1Types.TABLE_TYPE:
                        return "'TABLE_TYPE'";
                    case EPLevel1Types.TYPE:
                        return "'TYPE'";
                    case EPLevel1Types.XML_SCHEMA_COLLECTION:
                        return "'XML SCHEMA COLLECTION'";
                }
                throw new ApplicationException("Wrong logical branch.");
            }

            /// <summary>
            /// Same pattern as the other levels; EVENT_NOTIFICATION becomes 'EVENT NOTIFICATION',
            /// as it does in Level0Type.
            /// </summary>
            public static String Level2Type(EPLevel2Types value, ParameterList list)
            {
                switch (value)
                {
                    case EPLevel2Types.COLUMN:
                        return "'COLUMN'";
                    case EPLevel2Types.CONSTRAINT:
                        return "'CONSTRAINT'";
                    case EPLevel2Types.EVENT_NOTIFICATION:
                        return "'EVENT NOTIFICATION'";
                    case EPLevel2Types.INDEX:
                        return "'INDEX'";
                    case EPLevel2Types.PARAMETER:
                        return "'PARAMETER'";
                    case EPLevel2Types.TRIGGER:
                        return "'TRIGGER'";
                }
                // Any level-2 member without a case throws here instead of returning a default.
                throw new ApplicationException("Wrong logical branch.");
            }
        }

        #endregion
    }
}
