/*
 * Supplies the behaviour strategy for the AlterAuthorization action type by handing the generator
 * one built from ActionBehaviourStrategies.None.
 */
namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour
{
    using Quest.Schema.Common.Base.Static;
    using Quest.Schema.Common.Interfaces.Actions;
    using Quest.Schema.MSSQL.Interfaces.Divisors;

    static class StaticStrategyDeclarations
    {
      #region MSSQLActionTypes

      public static void AlterAuthorization<TDvsr>(IDivisorConditions<TDvsr> conditions, ValueStaticGenerator<TDvsr, ModelAction, ActionBehaviourStrategy, BehaviourStaticSet> generator) where TDvsr : Common.Interfaces.Divisor
      {
        // The conditions argument is never read, so every call yields this same strategy.
        generator.SetValue(new ActionBehaviourStrategy(ActionBehaviourStrategies.None));
      }
   
      #endregion
    }
  
}
