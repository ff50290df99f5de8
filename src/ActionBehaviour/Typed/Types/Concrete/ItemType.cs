/*
 * Holds one behaviour strategy per item type, starting as BehaviourStrategies.Default, and runs it
 * for a given action through BehaviourStrategy.
 */
namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Typed.Types.Concrete
{
    using Quest.Schema.Common.Interfaces.Types;

    using Quest.Schema.Common.Types.Base;
    using Quest.Schema.Common.Types.WithItemTypes;

    internal sealed class ItemType : ItemType<IMainType>
    {
        private ActionBehaviourStrategy m_strategy;

        public ItemType()
        {
            this.m_strategy = new ActionBehaviourStrategy(BehaviourStrategies.Default);
        }


        public ActionBehaviours BehaviourStrategy(Quest.Schema.Common.Interfaces.Actions.ModelAction action)
        {
            return this.m_strategy(action);
        }

        internal void SetActionBehaviourStrategy(ActionBehaviourStrategy method)
        {
            // A null argument restores the default instead of storing null, so BehaviourStrategy
            // always has a delegate to invoke.
            this.m_strategy = method ?? new ActionBehaviourStrategy(BehaviourStrategies.Default);
        }
    }
}
