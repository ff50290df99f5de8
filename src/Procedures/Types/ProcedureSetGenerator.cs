/*
 * Builds procedure sets on top of the shared set generator with a null context, and exposes the
 * common procedure object for a procedure info through four filler interfaces. Each interface's
 * GetSetter returns what GetCommonObject gives for that info, viewed as a different setter: value
 * handling, default values, common parameters or per-parameter sub-objects with a boolean payload.
 * Callers pick the view they need by using the matching filler interface, so one generator serves
 * all four kinds of filling without separate lookup code.
 */
using Quest.Schema.Common.Base;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Base;
using Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types;
using Quest.Schema.Common.Actions.Declarations.ActionConverter;
using Quest.Schema.MSSQL.Actions;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Concrete;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Common;
// ReSharper disable RedundantUsingDirective
using Quest.Schema.Common.Interfaces.Base.Exec;
using Quest.Schema.Common.Interfaces.Base.Exec.Default;
using Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types.Common;

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types
{
    /// <summary>
    /// The divisor type parameter is threaded into every setter interface, tying all four filler
    /// views to the same divisor type.
    /// </summary>
    public sealed class ProcedureSetGenerator<TDvsr> :
        Quest.Schema.Common.Base.SetGeneratorBase<TDvsr,ProcedureSet, ProcedureInfo, Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Common.CommonProcedure<TDvsr>,Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Concrete.Procedure,Quest.Schema.Common.Base.NullContext>,
        ISetGeneratorFiller<ProcedureInfo,IParameterValueHandlingSetter<TDvsr>>,
        ISetGeneratorFiller<ProcedureInfo,IParameterDefaultValueSetter<TDvsr>>,
        ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>>,
        ISetGeneratorFiller<ProcedureInfo,ISubObjectSetter<TDvsr,SPParameterInfo,bool>>
        where TDvsr : Divisor
    {
        /// <summary>
        /// Both constructors pass the shared null context to the base, and the capacity overload
        /// only adds an initial size for the base.
        /// </summary>
        public ProcedureSetGenerator() : base(Quest.Schema.Common.Base.NullContext.Value)
        {
        }

        public ProcedureSetGenerator(int capacity) : base(capacity,Quest.Schema.Common.Base.NullContext.Value)
        {
        }

        /// <summary>
        /// These GetSetter overloads are explicit implementations, so they are reachable only
        /// through the corresponding filler interface type and not on the class itself.
        /// </summary>
        IParameterValueHandlingSetter<TDvsr> ISetGeneratorFiller<ProcedureInfo,IParameterValueHandlingSetter<TDvsr>>.GetSetter(ProcedureInfo index)
        {
            return GetCommonObject(index);
        }

        IParameterDefaultValueSetter<TDvsr> ISetGeneratorFiller<ProcedureInfo,IParameterDefaultValueSetter<TDvsr>>.GetSetter(ProcedureInfo index)
        {
            return GetCommonObject(index);
        }

        ICommonParameterSetter<TDvsr> ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>>.GetSetter(
            ProcedureInfo index)
        {
            return GetCommonObject(index);
        }

        ISubObjectSetter<TDvsr,SPParameterInfo,bool> ISetGeneratorFiller<ProcedureInfo,ISubObjectSetter<TDvsr,SPParameterInfo,bool>>.GetSetter(
            ProcedureInfo index)
        {
            return GetCommonObject( index);
        }
        
    }

}
