using Quest.Schema.Common.Base;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Base;
using Quest.Schema.MSSQL.ActionConverter;
using Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types;
using Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec;
using Quest.Schema.MSSQL.Actions;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Concrete;
using Quest.Schema.Common.Interfaces.Base.Exec;
using Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types.Common;
using ActionStatus = Quest.Schema.Common.Interfaces.Actions.SavingActionStatuses;
// ReSharper disable RedundantUsingDirective
using out_set = Quest.Schema.Common.Interfaces.Base.ISet<Quest.Schema.Common.Interfaces.Actions.ModelAction, Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.ActionBehaviourStrategy>;
using ActionBehaviourStrategy = Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.ActionBehaviourStrategy;
using Quest.Schema.Common.Interfaces.Base.Exec.Default;

namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types
{
    /// <summary>
    /// Builds a ProcedureBehaviourSet for a divisor from CommonProcedure declarations and hands it
    /// out as a set from actions to strategies.
    /// </summary>
    public sealed class ProcedureBehaviourSetGenerator<TDvsr> : Quest.Schema.Common.Base.SetGeneratorBase<TDvsr,ProcedureBehaviourSet,ProcedureInfo, Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types.Common.CommonProcedure<TDvsr>,Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types.Concrete.Procedure,Quest.Schema.Common.Base.NullContext>
        , ISetGeneratorFiller<TDvsr, ProcedureInfo, ProcedureBehaviourStrategy>, ISetGeneratorFiller<ProcedureInfo,ISetter<TDvsr, ProcedureBehaviourStrategy>>
        , Quest.Schema.Common.Base.ISetGenerator<TDvsr, out_set>, Quest.Schema.Common.Interfaces.Base.ISetGenerator
        where TDvsr : Divisor
    {
        /// <summary>
        /// The concrete procedures take no context, so the shared NullContext.Value is passed.
        /// </summary>
        public ProcedureBehaviourSetGenerator() : base(Quest.Schema.Common.Base.NullContext.Value)
        {
        }

        public ProcedureBehaviourSetGenerator(int capacity) : base(capacity,
            Quest.Schema.Common.Base.NullContext.Value)
        {
        }

        ISetter<TDvsr, ProcedureBehaviourStrategy> ISetGeneratorFiller<ProcedureInfo,ISetter<TDvsr, ProcedureBehaviourStrategy>>.
            GetSetter(ProcedureInfo index)
        {
            // The common object is this procedure's CommonProcedure, which is its own setter;
            // strategies set through it go into its strategy list.
            return GetCommonObject(index);
        }

        out_set Quest.Schema.Common.Base.ISetGenerator<TDvsr, out_set>.GetSet(TDvsr divisor)
        {
            // base.GetSet returns a ProcedureBehaviourSet, which implements out_set explicitly, so
            // the result can be returned here without a wrapper.
            return base.GetSet(divisor);
        }
    }
}
