/*
 * Declares the behaviour of an item type: strategies are added with or without a divisor
 * condition. When the concrete item type is built for divisors, the base initialization runs
 * first, and then the first strategy matching those divisors is set on it.
 */
using Quest.Schema.Common.Interfaces.Declarations;
using Quest.Schema.Common.Interfaces.Declarations.Base;
using Quest.Schema.Common.Types.WithItemTypes;
using Q=Quest.Schema.Common.Types.WithItemTypes;
using I=Quest.Schema.Common.Interfaces;
using B=Quest.Schema.Common.Base;

namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Typed.Types.Common
{
   sealed class CommonItemType<TDvsr> : Q.CommonItemType<TDvsr, Concrete.ItemType, I.Types.IMainType, B.NullContext>,
                                        B.ISetter<TDvsr, ActionBehaviourStrategy> 
   {
      private readonly CommonContentCollection<TDvsr, ActionBehaviourStrategy> m_strategies;

      public CommonItemType()
      {
         m_strategies = new CommonContentCollection<TDvsr, ActionBehaviourStrategy>(this, true);
      }

      void B.ISetter<TDvsr, ActionBehaviourStrategy>.SetValue(ActionBehaviourStrategy value)
      {
         m_strategies.Add(value);
      }

      void B.ISetter<TDvsr, ActionBehaviourStrategy>.SetValue(Condition<TDvsr> condition, ActionBehaviourStrategy value)
      {
         m_strategies.Add(condition, value);
      }

      protected override void CustomInitialize(Concrete.ItemType concreteObj, ItemTypeContext<I.Types.IMainType, B.NullContext> context, TDvsr[] divisors)
      {
         // The base initialization must run before the strategy is set, so the inherited setup of
         // the concrete item type is not skipped.
         base.CustomInitialize(concreteObj, context, divisors);
         concreteObj.SetActionBehaviourStrategy(m_strategies.GetFirstConcreteForDivisor(divisors));
      }
   }
}
