/*
 * Holds the behaviour strategy chosen for one Exec procedure and evaluates it against an action.
 */
using I=Quest.Schema.Common.Interfaces;

namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types.Concrete
{
   #region Procedure

   /// <summary>
   /// Represents Procedure type.
   /// </summary>
   public sealed class Procedure : Quest.Schema.Common.Base.ConcreteObjectBase<Procedures.Types.Base.ProcedureInfo>
   {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private ProcedureBehaviourStrategy m_strategy;

      #region Constructors

      /// <summary>
      /// Creates instance of <see cref="Procedure"></see>.
      /// </summary>      
      public Procedure()
      {
         // Starts on the default strategy, so BehaviourStrategy works even if SetStrategy never
         // runs.
         m_strategy = new ProcedureBehaviourStrategy(ProcedureBehaviourStrategies.Default);
      }      

      #endregion

      internal void SetStrategy(ProcedureBehaviourStrategy strategy)
      {
         // A null strategy resets to the default. With the constructor's value, this keeps
         // m_strategy non-null at all times, so the Invoke below needs no check.
         m_strategy = strategy ?? new ProcedureBehaviourStrategy(ProcedureBehaviourStrategies.Default);
      }

      public ActionBehaviours BehaviourStrategy(I.Actions.ModelAction action)
      {
         return m_strategy.Invoke(action);
      }
                  
      

   }

   #endregion
}
