using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
using System.Diagnostics.CodeAnalysis;

namespace Quest.Schema.MSSQL.ActionConverter
{
    public static class Proc
    {
        [ExcludeFromCodeCoverage]
        public static class Indexes
        {
			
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
			public const short sp_executesql = 35;
		}
        [ExcludeFromCodeCoverage]
        public static class Infos
        {
			public static readonly ProcedureInfoDictionary Dictionary = new ProcedureInfoDictionary("{0} Procedures");
			
			public static readonly ProcedureInfo sp_addapprole = new ProcedureInfo(1, Dictionary, "sp_addapprole");
			public static readonly ProcedureInfo sp_addlogin = new ProcedureInfo(2, Dictionary, "sp_addlogin");
			public static readonly ProcedureInfo sp_addrole = new ProcedureInfo(3, Dictionary, "sp_addrole");
			public static readonly ProcedureInfo sp_addrolemember = new ProcedureInfo(4, Dictionary, "sp_addrolemember");
			public static readonly ProcedureInfo sp_addtype = new ProcedureInfo(5, Dictionary, "sp_addtype");
			public static readonly ProcedureInfo sp_adduser = new ProcedureInfo(6, Dictionary, "sp_adduser");
			public static readonly ProcedureInfo sp_bindefault = new ProcedureInfo(7, Dictionary, "sp_bindefault");
			public static readonly ProcedureInfo sp_bindrule = new ProcedureInfo(8, Dictionary, "sp_bindrule");
			public static readonly ProcedureInfo sp_change_users_login = new ProcedureInfo(9, Dictionary, "sp_change_users_login");
			public static readonly ProcedureInfo sp_dropapprole = new ProcedureInfo(10, Dictionary, "sp_dropapprole");
			public static readonly ProcedureInfo sp_droplogin = new ProcedureInfo(11, Dictionary, "sp_droplogin");
			public static readonly ProcedureInfo sp_droprole = new ProcedureInfo(12, Dictionary, "sp_droprole");
			public static readonly ProcedureInfo sp_droprolemember = new ProcedureInfo(13, Dictionary, "sp_droprolemember");
			public static readonly ProcedureInfo sp_droptype = new ProcedureInfo(14, Dictionary, "sp_droptype");
			public static readonly ProcedureInfo sp_dropuser = new ProcedureInfo(15, Dictionary, "sp_dropuser");
			public static readonly ProcedureInfo sp_fulltext_catalog = new ProcedureInfo(16, Dictionary, "sp_fulltext_catalog");
			public static readonly ProcedureInfo sp_fulltext_table = new ProcedureInfo(17, Dictionary, "sp_fulltext_table");
			public static readonly ProcedureInfo sp_indexoption = new ProcedureInfo(18, Dictionary, "sp_indexoption");
			public static readonly ProcedureInfo sp_recompile = new ProcedureInfo(19, Dictionary, "sp_recompile");
			public static readonly ProcedureInfo sp_refreshsqlmodule = new ProcedureInfo(20, Dictionary, "sp_refreshsqlmodule");
			public static readonly ProcedureInfo sp_refreshview = new ProcedureInfo(21, Dictionary, "sp_refreshview");
			public static readonly ProcedureInfo sp_rename = new ProcedureInfo(22, Dictionary, "sp_rename");
			public static readonly ProcedureInfo sp_settriggerorder = new ProcedureInfo(23, Dictionary, "sp_settriggerorder");
			public static readonly ProcedureInfo sp_tableoption = new ProcedureInfo(24, Dictionary, "sp_tableoption");
			public static readonly ProcedureInfo sp_unbindefault = new ProcedureInfo(25, Dictionary, "sp_unbindefault");
			public static readonly ProcedureInfo sp_unbindrule = new ProcedureInfo(26, Dictionary, "sp_unbindrule");
			public static readonly ProcedureInfo sp_grantlogin = new ProcedureInfo(27, Dictionary, "sp_grantlogin");
			public static readonly ProcedureInfo sp_revokelogin = new ProcedureInfo(28, Dictionary, "sp_revokelogin");
			public static readonly ProcedureInfo sp_addalias = new ProcedureInfo(29, Dictionary, "sp_addalias");
			public static readonly ProcedureInfo sp_dropalias = new ProcedureInfo(30, Dictionary, "sp_dropalias");
			public static readonly ProcedureInfo sp_addextendedproperty = new ProcedureInfo(31, Dictionary, "sp_addextendedproperty");
			public static readonly ProcedureInfo sp_updateextendedproperty = new ProcedureInfo(32, Dictionary, "sp_updateextendedproperty");
			public static readonly ProcedureInfo sp_dropextendedproperty = new ProcedureInfo(33, Dictionary, "sp_dropextendedproperty");
			public static readonly ProcedureInfo sp_fulltext_column = new ProcedureInfo(34, Dictionary, "sp_fulltext_column");
			public static readonly ProcedureInfo sp_executesql = new ProcedureInfo(35, Dictionary, "sp_executesql");
		}
    }
}
