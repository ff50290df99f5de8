/*
 * Converts an action edit into saving statuses by looking up a pre-handling strategy in two steps:
 * first a set chosen by the edit's info, then a strategy within it chosen by the edit's type
 * index. The divisor and the converting context are bundled once into a context object that every
 * strategy call receives.
 */
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Base;
using Quest.Schema.MSSQL.Interfaces;
using Quest.Schema.Common.Base;
using Quest.Schema.Common.Actions.Declarations.ActionConverter;
using System;
using Quest.Shared;


namespace Quest.Schema.MSSQL.ActionConverter
{
    public sealed class ActionVirtualConverter : IVirtualActionConverter
    {
        private readonly ConvertContext m_context;

        public ActionVirtualConverter(TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>> divisor)
            : this(divisor, ConvertingContext.Empty)
        {
        }

        public ActionVirtualConverter(
            TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>> divisor,
            ConvertingContext context)
        {
            m_context = new ConvertContext(divisor, context);
        }

        public SavingActionStatuses Convert(IActionEdit edit)
        {
            SavingActionStatuses ret = SavingActionStatuses.None;
            ISet<int, SavingActionPreHandlingStrategy<ConvertContext>> set;
            SavingActionPreHandlingStrategy<ConvertContext> strategy;

            // Both lookups must succeed, because a missing set or a missing strategy leaves the
            // result at None.
            if ((m_context.Selector.TryGetSet(edit.Info, out set)) &&
                (set.TryGetObject(edit.TypeIndex, out strategy)))
            {
                ret = strategy(edit, m_context);
            }
            return ret;
        }
    }
}
