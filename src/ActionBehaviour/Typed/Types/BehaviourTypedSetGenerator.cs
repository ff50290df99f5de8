/*
 * Builds, for each divisor, a set that gives the behaviour strategy of a DDL action by the type of
 * its object. Declarations reach the generator through its filler and item-type setter interfaces,
 * and GetSetter and GetMainType both hand out the common main type of a type info. GetSet then
 * wraps the type set generated for a divisor in a BehaviourTypedSet. That set finds the item type
 * by the last-level type index of the action's object and returns a delegate over that item type's
 * BehaviourStrategy.
 */
using System;
using Quest.Schema.Common.Types;
using Quest.Schema.Common.Types.Interfaces.Types;
using Quest.Schema.Common.Types.WithItemTypes;
using I=Quest.Schema.Common.Interfaces;
using B=Quest.Schema.Common.Base;

namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Typed.Types
{
   class BehaviourTypedSetGenerator<TDvsr> : TypeSetGenerator<TDvsr, TypeSet<MainType<Concrete.ItemType, I.Types.IMainType>, Concrete.ItemType, I.Types.IMainType>, Common.CommonMainType<TDvsr>, MainType<Concrete.ItemType, I.Types.IMainType>, B.NullContext>,
                                             ISetGeneratorWithItemTypesFiller<TDvsr, I.Types.TypeInfo, ActionBehaviourStrategy>,
                                             B.ISetGeneratorFiller<I.Types.TypeInfo, ISetterWithItemTypes<TDvsr, ActionBehaviourStrategy>>,
                                             B.ISetGenerator<TDvsr, I.Base.ISet<I.Actions.ModelAction, ActionBehaviourStrategy>>,
                                             ITypeSetGeneratorItemTypeSetter<TDvsr>
                                             where TDvsr : I.Divisor                                            
   {

      /// <summary>
      /// Both constructors pass the shared NullContext.Value, because these sets take no context.
      /// </summary>
      public BehaviourTypedSetGenerator()
         : base(B.NullContext.Value) { }

      public BehaviourTypedSetGenerator(int capacity)
         : base(capacity, B.NullContext.Value) { }

      ISetterWithItemTypes<TDvsr, ActionBehaviourStrategy> B.ISetGeneratorFiller<I.Types.TypeInfo, ISetterWithItemTypes<TDvsr, ActionBehaviourStrategy>>.GetSetter(I.Types.TypeInfo index)
      {
         return GetCommonObject(index);
      }

      I.Base.ISet<I.Actions.ModelAction, ActionBehaviourStrategy> B.ISetGenerator<TDvsr, I.Base.ISet<I.Actions.ModelAction, ActionBehaviourStrategy>>.GetSet(TDvsr divisor)
      {
         TypeSet<MainType<Concrete.ItemType, I.Types.IMainType>, Concrete.ItemType, I.Types.IMainType> _set = GetSet(divisor);
         // Each call wraps the generated type set in a new BehaviourTypedSet.
         return new BehaviourTypedSet<TDvsr>(_set);
      }

      IItemTypeCommonContainer<TDvsr> ITypeSetGeneratorItemTypeSetter<TDvsr>.GetMainType(I.Types.TypeInfo info)
      {
         return GetCommonObject(info);
      }
   }

   /// <summary>
   /// Read-only view that answers ActionBehaviourStrategy lookups for a ModelAction over one
   /// generated type set.
   /// </summary>
   internal sealed class BehaviourTypedSet<TDvsr> : I.Base.ISet<I.Actions.ModelAction, ActionBehaviourStrategy>
   {
      private readonly TypeSet<MainType<Concrete.ItemType, I.Types.IMainType>, Concrete.ItemType, I.Types.IMainType> m_set;

      public BehaviourTypedSet(TypeSet<MainType<Concrete.ItemType, I.Types.IMainType>, Concrete.ItemType, I.Types.IMainType> set)
      {
         // A null set is rejected here, so the lookups below need no check.
         if (set == null) throw new ArgumentNullException("set");
         m_set = set;
      }
      
      public ActionBehaviourStrategy GetDefaultObject()
      {
         return null;
      }

      public ActionBehaviourStrategy GetObject(I.Actions.ModelAction index)
      {
         // A null action throws on index.Content. The cast throws InvalidCastException when the
         // content is not a DDLActionContent.
         var _content = (Quest.Schema.Common.Interfaces.Actions.Contents.DDLActionContent)index.Content;         
         // The item type is chosen by the type index of the last level of the action's object.
         var _type = (Concrete.ItemType)m_set.GetItemType(_content.Obj.LastLevelTypeIndex);
         // For an unknown type, GetObject gives null, the same case in which TryGetObject returns
         // false. ReferenceEquals avoids any overloaded == on the item type.
         if (ReferenceEquals(_type, null)) return null;
         return new ActionBehaviourStrategy(_type.BehaviourStrategy);
      }

      public bool TryGetObject(I.Actions.ModelAction index, out ActionBehaviourStrategy value)
      {
         var _content = (Quest.Schema.Common.Interfaces.Actions.Contents.DDLActionContent)index.Content;
         Concrete.ItemType _type;
         if (m_set.TryGetItemType(_content.Obj.LastLevelTypeIndex, out _type))
         {
            // A new delegate over the item type's method is created on each successful lookup.
            value = new ActionBehaviourStrategy(_type.BehaviourStrategy);
            return true;
         }
         value = null;
         return false;

      }

      /// <summary>
      /// Contains discards the delegate and only reports whether TryGetObject found an item type.
      /// </summary>
      public bool Contains(I.Actions.ModelAction index)
      {
         ActionBehaviourStrategy _strategy;
         return TryGetObject(index, out _strategy);
      }
   }
}
