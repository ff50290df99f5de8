/*
 * Gives a named type to Set<ProcedureInfo, Procedure>; it adds no members, so all behaviour comes
 * from the Set base.
 */
namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types
{
    using Quest.Schema.Common.Base;
    using Quest.Schema.Common.Types;
    using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
    using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Concrete;

    public sealed class ProcedureSet : Set<ProcedureInfo, Procedure>
    {
    }
}
