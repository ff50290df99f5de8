/*
 * Assigns a behaviour strategy to the item types of a main type, choosing them by integer masks.
 * Both SetValue methods pass the masks to GetItemTypesByMask and hand the strategy to each matched
 * item type's own setter. The public method uses this type's stored Condition only for the lookup,
 * while the explicit interface method takes a condition from the caller.
 */
namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Typed.Types.Common
{
    using Quest.Schema.Common.Base;
    using Quest.Schema.Common.Interfaces.Declarations;
    using Quest.Schema.Common.Interfaces.Types;
    using Quest.Schema.Common.Types;
    using Quest.Schema.Common.Types.WithItemTypes;
    using Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Typed.Types.Concrete;

    internal sealed class CommonMainType<TDvsr> :
        CommonMainType
            <TDvsr, MainType<ActionBehaviour.Typed.Types.Concrete.ItemType, Quest.Schema.Common.Interfaces.Types.IMainType>,
            Quest.Schema.Common.Interfaces.Types.IMainType, CommonItemType<TDvsr>,
            ActionBehaviour.Typed.Types.Concrete.ItemType, NullContext>, ISetterWithItemTypes<TDvsr, ActionBehaviourStrategy>,
        ISetterWithItemTypes<ActionBehaviourStrategy>
    {
        public void SetValue(ActionBehaviourStrategy value, params int[] itemTypeMasks)
        {
            // If no item type matches the masks, the loop runs zero times and nothing changes.
            foreach (ISetter<TDvsr, ActionBehaviourStrategy> type in this.GetItemTypesByMask(this.Condition, itemTypeMasks))
                type.SetValue(value);
        }

        /// <summary>
        /// Reached only through the interface; the caller's condition goes both to the lookup and
        /// to each setter with the value.
        /// </summary>
        void ISetterWithItemTypes<TDvsr, ActionBehaviourStrategy>.SetValue(Condition<TDvsr> condition, ActionBehaviourStrategy value,
            params int[] itemTypeExtensionMasks)
        {
            foreach (ISetter<TDvsr, ActionBehaviourStrategy> type in this.GetItemTypesByMask(condition, itemTypeExtensionMasks))
                type.SetValue(condition, value);
        }
    }
}
