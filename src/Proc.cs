/*
 * Builds a fixed catalog of SQL Server system stored procedures, pairing each one's short numeric
 * index with its name. Indexes holds the numbers as compile-time constants. Infos builds one
 * ProcedureInfo per procedure from that number, the shared Dictionary and the name text. Every
 * Infos entry is given the same Dictionary instance. The two nested classes must stay in step, so
 * a new procedure needs both a constant in Indexes and a matching field in Infos.
 */
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
using System.Diagnostics.CodeAnalysis;

namespace Quest.Schema.MSSQL.ActionConverter
{
    /// <summary>
    /// Holds no state of its own; both nested classes are static and are reached as Proc.Indexes
    /// and Proc.Infos.
    /// </summary>
    public static class Proc
    {
        /// <summary>
        /// Keeps these constant declarations out of code coverage measurement; they contain no
        /// logic to exercise.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public static class Indexes
        {
			
			/// <summary>
			/// Numbers run consecutively from 1 to 35 with no gaps or duplicates, and none is 0.
			/// Because these are const, other assemblies compile the literal values in, so
			/// renumbering an existing entry needs those callers rebuilt; appending a new number
			/// avoids that.
			/// </summary>
			public const short sp_addapprole = 1;
			public const short sp_addlogin = 2;
			public const short sp_addrole = 3;
			public const short sp_addrolemember = 4;
			public const short sp_addtype = 5;
			public const short sp_adduser = 6;
			public const short sp_bindefault = 7;
			public const short sp_bindrule = 8;
			public const short sp_change_users_login = 9;
			public const short sp_dropapprole = 10;
			public const short sp_droplogin = 11;
			public const short sp_droprole = 12;
			public const short sp_droprolemember = 13;
			public const short sp_droptype = 14;
			public const short sp_dropuser = 15;
			public const short sp_fulltext_catalog = 16;
			public const short sp_fulltext_table = 17;
			public const short sp_indexoption = 18;
			public const short sp_recompile = 19;
			public const short sp_refreshsqlmodule = 20;
			public const short sp_refreshview = 21;
			public const short sp_rename = 22;
			public const short sp_settriggerorder = 23;
			public const short sp_tableoption = 24;
			public const short sp_unbindefault = 25;
			public const short sp_unbindrule = 26;
			public const short sp_grantlogin = 27;
			public const short sp_revokelogin = 28;
			public const short sp_addalias = 29;
			public const short sp_dropalias = 30;
			public const short sp_addextendedproperty = 31;
			public const short sp_updateextendedproperty = 32;
			public const short sp_dropextendedproperty = 33;
			public const short sp_fulltext_column = 34;
			/// <summary>
			/// Highest index in use; the next procedure would take 36.
			/// </summary>
			public const short sp_executesql = 35;
		}
        /// <summary>
        /// The Infos objects are created no later than the first access to an Infos field, and
        /// readonly keeps each reference fixed after that.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public static class Infos
        {
			/// <summary>
			/// Must stay declared above every ProcedureInfo field, because static fields initialize
			/// in textual order and a field placed above this one would receive null here. The
			/// argument is a composite format pattern with one placeholder; what fills it is
			/// decided inside ProcedureInfoDictionary.
			/// </summary>
			public static readonly ProcedureInfoDictionary Dictionary = new ProcedureInfoDictionary("{0} Procedures");
			
			/// <summary>
			/// Each descriptor takes its number from the matching Indexes constant and its name as
			/// literal text equal to the field name, so sp_addapprole gets index 1 and
			/// "sp_addapprole". The compiler does not check that the constant, field and text
			/// agree.
			/// </summary>
			public static readonly ProcedureInfo sp_addapprole = new ProcedureInfo(Indexes.sp_addapprole, Dictionary, "sp_addapprole");
			public static readonly ProcedureInfo sp_addlogin = new ProcedureInfo(Indexes.sp_addlogin, Dictionary, "sp_addlogin");
			public static readonly ProcedureInfo sp_addrole = new ProcedureInfo(Indexes.sp_addrole, Dictionary, "sp_addrole");
			public static readonly ProcedureInfo sp_addrolemember = new ProcedureInfo(Indexes.sp_addrolemember, Dictionary, "sp_addrolemember");
			public static readonly ProcedureInfo sp_addtype = new ProcedureInfo(Indexes.sp_addtype, Dictionary, "sp_addtype");
			public static readonly ProcedureInfo sp_adduser = new ProcedureInfo(Indexes.sp_adduser, Dictionary, "sp_adduser");
			public static readonly ProcedureInfo sp_bindefault = new ProcedureInfo(Indexes.sp_bindefault, Dictionary, "sp_bindefault");
			public static readonly ProcedureInfo sp_bindrule = new ProcedureInfo(Indexes.sp_bindrule, Dictionary, "sp_bindrule");
			public static readonly ProcedureInfo sp_change_users_login = new ProcedureInfo(Indexes.sp_change_users_login, Dictionary, "sp_change_users_login");
			public static readonly ProcedureInfo sp_dropapprole = new ProcedureInfo(Indexes.sp_dropapprole, Dictionary, "sp_dropapprole");
			public static readonly ProcedureInfo sp_droplogin = new ProcedureInfo(Indexes.sp_droplogin, Dictionary, "sp_droplogin");
			public static readonly ProcedureInfo sp_droprole = new ProcedureInfo(Indexes.sp_droprole, Dictionary, "sp_droprole");
			public static readonly ProcedureInfo sp_droprolemember = new ProcedureInfo(Indexes.sp_droprolemember, Dictionary, "sp_droprolemember");
			public static readonly ProcedureInfo sp_droptype = new ProcedureInfo(Indexes.sp_droptype, Dictionary, "sp_droptype");
			public static readonly ProcedureInfo sp_dropuser = new ProcedureInfo(Indexes.sp_dropuser, Dictionary, "sp_dropuser");
			public static readonly ProcedureInfo sp_fulltext_catalog = new ProcedureInfo(Indexes.sp_fulltext_catalog, Dictionary, "sp_fulltext_catalog");
			public static readonly ProcedureInfo sp_fulltext_table = new ProcedureInfo(Indexes.sp_fulltext_table, Dictionary, "sp_fulltext_table");
			public static readonly ProcedureInfo sp_indexoption = new ProcedureInfo(Indexes.sp_indexoption, Dictionary, "sp_indexoption");
			public static readonly ProcedureInfo sp_recompile = new ProcedureInfo(Indexes.sp_recompile, Dictionary, "sp_recompile");
			public static readonly ProcedureInfo sp_refreshsqlmodule = new ProcedureInfo(Indexes.sp_refreshsqlmodule, Dictionary, "sp_refreshsqlmodule");
			public static readonly ProcedureInfo sp_refreshview = new ProcedureInfo(Indexes.sp_refreshview, Dictionary, "sp_refreshview");
			public static readonly ProcedureInfo sp_rename = new ProcedureInfo(Indexes.sp_rename, Dictionary, "sp_rename");
			public static readonly ProcedureInfo sp_settriggerorder = new ProcedureInfo(Indexes.sp_settriggerorder, Dictionary, "sp_settriggerorder");
			public static readonly ProcedureInfo sp_tableoption = new ProcedureInfo(Indexes.sp_tableoption, Dictionary, "sp_tableoption");
			public static readonly ProcedureInfo sp_unbindefault = new ProcedureInfo(Indexes.sp_unbindefault, Dictionary, "sp_unbindefault");
			public static readonly ProcedureInfo sp_unbindrule = new ProcedureInfo(Indexes.sp_unbindrule, Dictionary, "sp_unbindrule");
			public static readonly ProcedureInfo sp_grantlogin = new ProcedureInfo(Indexes.sp_grantlogin, Dictionary, "sp_grantlogin");
			public static readonly ProcedureInfo sp_revokelogin = new ProcedureInfo(Indexes.sp_revokelogin, Dictionary, "sp_revokelogin");
			public static readonly ProcedureInfo sp_addalias = new ProcedureInfo(Indexes.sp_addalias, Dictionary, "sp_addalias");
			public static readonly ProcedureInfo sp_dropalias = new ProcedureInfo(Indexes.sp_dropalias, Dictionary, "sp_dropalias");
			public static readonly ProcedureInfo sp_addextendedproperty = new ProcedureInfo(Indexes.sp_addextendedproperty, Dictionary, "sp_addextendedproperty");
			public static readonly ProcedureInfo sp_updateextendedproperty = new ProcedureInfo(Indexes.sp_updateextendedproperty, Dictionary, "sp_updateextendedproperty");
			public static readonly ProcedureInfo sp_dropextendedproperty = new ProcedureInfo(Indexes.sp_dropextendedproperty, Dictionary, "sp_dropextendedproperty");
			public static readonly ProcedureInfo sp_fulltext_column = new ProcedureInfo(Indexes.sp_fulltext_column, Dictionary, "sp_fulltext_column");
			/// <summary>
			/// Last entry, index 35; Infos lists procedures in the same order as Indexes, so the
			/// two classes can be compared line by line.
			/// </summary>
			public static readonly ProcedureInfo sp_executesql = new ProcedureInfo(Indexes.sp_executesql, Dictionary, "sp_executesql");
		}
    }
}
