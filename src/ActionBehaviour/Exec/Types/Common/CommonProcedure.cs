/*
 * Collects the behaviour strategies declared for one Exec procedure, with or without a divisor
 * condition. When the concrete procedure is built for a set of divisors, it hands over the first
 * strategy that matches those divisors.
 */
using Quest.Schema.Common.Interfaces.Declarations.Base;

using B = Quest.Schema.Common.Base;
using C = Quest.Schema.Common.Interfaces;

namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types.Common
{
   public sealed class CommonProcedure<TDvsr> : B.CommonObjectBase<TDvsr, Procedures.Types.Base.ProcedureInfo, Exec.Types.Concrete.Procedure, B.NullContext>,
                                                B.ISetter<TDvsr, ProcedureBehaviourStrategy>
   {
      private readonly CommonContentCollection<TDvsr, ProcedureBehaviourStrategy> m_strategies;

      public CommonProcedure()
      {
         m_strategies = new CommonContentCollection<TDvsr, ProcedureBehaviourStrategy>(this, true);
      }

      /// <summary>
      /// The unconditional form adds a strategy with no condition. The conditional overload below
      /// binds the strategy to a divisor condition.
      /// </summary>
      void B.ISetter<TDvsr, ProcedureBehaviourStrategy>.SetValue(ProcedureBehaviourStrategy value)
      {
         m_strategies.Add(value);
      }

      void B.ISetter<TDvsr, ProcedureBehaviourStrategy>.SetValue(C.Declarations.Condition<TDvsr> condition, ProcedureBehaviourStrategy value)
      {
         m_strategies.Add(condition, value);
      }

      protected override void CustomInitialize(Exec.Types.Concrete.Procedure concreteObj, B.NullContext context, TDvsr[] divisors)
      {
         // If no declared strategy matches and the collection gives null, Procedure.SetStrategy
         // falls back to ProcedureBehaviourStrategies.Default.
         concreteObj.SetStrategy(m_strategies.GetFirstConcreteForDivisor(divisors));
      }

   }

}
