using System;
using Quest.Schema.Common.Interfaces.Actions;
using Common=Quest.Schema.Common.Interfaces;

namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour
{
   #region ActionBehaviourStrategies
   /// <summary>
   /// Main source of predefined strategies to detect behaviour for methods.
   /// </summary>
   public abstract class ActionBehaviourStrategies : BehaviourCommonStrategies
   {
      #region Conversion Behaviour

      /// <summary>
      /// Behaviour strategy which always gives <see cref="ActionBehaviours.None"/>.
      /// </summary>
      /// <param name="action"><see cref="ModelAction"></see> instance to find out the action behaviour.</param>
      /// <returns>Action behaviour which must be used as target action</returns>
      public static ActionBehaviours None(ModelAction action) { return ActionBehaviours.None; }
      #endregion

      /// <summary>
      /// The private constructor with the abstract modifier means no instance can exist and no
      /// outside class can derive, so strategies are reached only as static methods.
      /// </summary>
      private ActionBehaviourStrategies() { }
   }
   #endregion
}
