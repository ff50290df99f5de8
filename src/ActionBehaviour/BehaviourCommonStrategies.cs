/*
 * Supplies fixed behaviour strategies. Each of the four methods ignores the action it is given and
 * returns one ActionBehaviours value, so it can back an ActionBehaviourStrategy delegate, as
 * BehaviourStrategies.Default does in ItemType.
 */
namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour
{
    using Quest.Schema.Common.Interfaces.Actions;

    public abstract class BehaviourCommonStrategies
    {
        public static ActionBehaviours RunOutOfTransactionScope(ModelAction action)
        {
            return ActionBehaviours.RunOutOfTransactionScope;
        }
        public static ActionBehaviours AddErrorCheck(ModelAction action)
        {
            return ActionBehaviours.AddErrorCheck;
        }
        public static ActionBehaviours AddRetcodeCheck(ModelAction action)
        {
            return ActionBehaviours.AddRetcodeCheck;
        }
        public static ActionBehaviours OneForBranch(ModelAction action)
        {
            return ActionBehaviours.OneForBranch;
        }

        /// <summary>
        /// Captures any ActionBehaviours value in a closure, including one that no method above
        /// returns, and gives a strategy that returns it for every action.
        /// </summary>
        public static ActionBehaviourStrategy Combine(ActionBehaviours behaviour)
        {
            return action => behaviour;
        }
    }
}
