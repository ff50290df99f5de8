// Stand-in for the maker's library Quest.Schema.Common (its action converter declarations; no
// registry serves it): the strategy delegates, the property handling of typed strategies, and the
// typed set generator that gives the converting strategy of a type index.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Quest.Schema.Common.Actions.Declarations.ActionConverter.Types.Common;
using Quest.Schema.Common.Actions.Declarations.ActionConverter.Types.Concrete;
using Quest.Schema.Common.Base;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Base;
using Quest.Schema.Common.Interfaces.Declarations;
using Quest.Schema.Common.Interfaces.Declarations.Base;
using Quest.Schema.Common.Interfaces.ObjectProperties;
using Quest.Schema.Common.Interfaces.ObjectProperties.PropertyValues;
using Quest.Schema.Common.Interfaces.Types;
using Quest.Schema.Common.Types;
using Quest.Schema.Common.Types.Interfaces.Properties.Common.Generators;
using Quest.Schema.Common.Types.Interfaces.Types;
using Quest.Schema.Common.Types.WithItemTypes;

namespace Quest.Schema.Common.Actions.Declarations.ActionConverter
{
	public delegate SavingActionStatuses SavingActionPreHandlingStrategy<TContext>(IActionEdit actionEdit, TContext context);

	public delegate SavingActionStatuses SavingActionPreHandlingTypedStrategy<TPropertyContext, TContext>(ItemType<TPropertyContext, TContext> type, DDLPropActionEdit actionEdit, TContext context);

	public delegate SavingActionPropertyStatuses SavingActionPropertyPreHandling<T, TContext>(IPropertyValue<T> value, ActionOwner owner, TContext context);

	public enum SavingActionPropertyStatuses
	{
		/// <summary>The property stays on the action.</summary>
		DoCommon,
		/// <summary>The property is handled: it is removed from the action.</summary>
		SkipCommon
	}

	public interface IVirtualActionConverter
	{
		SavingActionStatuses Convert(IActionEdit edit);
	}

	public abstract class HandlingTypeStrategies<TPropertyContext, TContext>
	{
		/// <summary>Runs the property strategies, then drops the action (Ignore) where no property is left.</summary>
		public static SavingActionStatuses Default(ItemType<TPropertyContext, TContext> type, DDLPropActionEdit actionEdit, TContext context)
		{
			HandleProperties(type, actionEdit, context);
			return actionEdit.Properties.Count == 0 ? SavingActionStatuses.Ignore : SavingActionStatuses.Default;
		}

		/// <summary>Runs the property strategies and keeps the action.</summary>
		public static SavingActionStatuses HandlingPropertiesWithoutDrop(ItemType<TPropertyContext, TContext> type, DDLPropActionEdit actionEdit, TContext context)
		{
			HandleProperties(type, actionEdit, context);
			return SavingActionStatuses.Default;
		}

		public static SavingActionStatuses ErrorStrategy(ItemType<TPropertyContext, TContext> type, DDLPropActionEdit actionEdit, TContext context)
		{
			return SavingActionStatuses.Error;
		}

		private static void HandleProperties(ItemType<TPropertyContext, TContext> type, DDLPropActionEdit actionEdit, TContext context)
		{
			foreach (var info in actionEdit.Properties.GetInfos())
			{
				Func<object, ActionOwner, TContext, SavingActionPropertyStatuses> strategy;
				var value = actionEdit.Properties.GetValue(info);
				if (value != null && type.TryGetPropertyStrategy(info, out strategy) && strategy(value, actionEdit, context) == SavingActionPropertyStatuses.SkipCommon)
					actionEdit.Properties.RemoveProperty(info);
			}
		}
	}
}

namespace Quest.Schema.Common.Actions.Declarations.ActionConverter.Types.Concrete
{
	/// <summary>An item type of the converter: its typed strategy and the strategies of its properties.</summary>
	public sealed class ItemType<TPropertyContext, TContext> : Quest.Schema.Common.Types.Base.ItemType<IMainType>
	{
		private SavingActionPreHandlingTypedStrategy<TPropertyContext, TContext> m_strategy;
		private readonly Dictionary<PropertyInfo, Func<object, ActionOwner, TContext, SavingActionPropertyStatuses>> m_propertyStrategies =
			new Dictionary<PropertyInfo, Func<object, ActionOwner, TContext, SavingActionPropertyStatuses>>();

		internal SavingActionPreHandlingTypedStrategy<TPropertyContext, TContext> Strategy
		{
			[DebuggerStepThrough]
			get { return m_strategy; }
		}

		internal bool HasPropertyStrategies
		{
			get { return m_propertyStrategies.Count != 0; }
		}

		internal bool TryGetPropertyStrategy(PropertyInfo info, out Func<object, ActionOwner, TContext, SavingActionPropertyStatuses> strategy)
		{
			return m_propertyStrategies.TryGetValue(info, out strategy);
		}

		internal void SetStrategy(SavingActionPreHandlingTypedStrategy<TPropertyContext, TContext> strategy)
		{
			m_strategy = strategy;
		}

		internal void SetPropertyStrategy(PropertyInfo info, Func<object, ActionOwner, TContext, SavingActionPropertyStatuses> strategy)
		{
			m_propertyStrategies[info] = strategy;
		}
	}
}

namespace Quest.Schema.Common.Actions.Declarations.ActionConverter.Types.Common
{
	public interface IConvertPropertyMethodSetter<TDvsr, TContext>
	{
		void SetValue<T>(Condition<TDvsr> condition, PropertyInfo<T> info, SavingActionPropertyPreHandling<T, TContext> strategy, params int[] itemTypeMasks);
	}
}

namespace Quest.Schema.Common.Actions.Declarations.ActionConverter.Types
{
	/// <summary>Takes the type, item type, property and strategy declarations, and gives the converting
	/// strategy of a type index for a divisor.</summary>
	public sealed class ConverterTypedSetGenerator<TDvsr, TPropertyContext, TContext> :
		TypeSetGenerator<TDvsr, TypeSet<MainType<ItemType<TPropertyContext, TContext>, IMainType>, ItemType<TPropertyContext, TContext>, IMainType>,
			ConverterTypedSetGenerator<TDvsr, TPropertyContext, TContext>.CommonMainType, MainType<ItemType<TPropertyContext, TContext>, IMainType>, NullContext>,
		ITypeSetGeneratorItemTypeSetter<TDvsr>,
		IPropertyTypeSetGeneratorWithItemTypes<TDvsr>,
		ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, SavingActionPreHandlingTypedStrategy<TPropertyContext, TContext>>,
		ISetGeneratorFiller<TypeInfo, IConvertPropertyMethodSetter<TDvsr, TContext>>,
		ISetGenerator<TDvsr, ISet<int, SavingActionPreHandlingStrategy<TContext>>>
	{
		public ConverterTypedSetGenerator()
			: base(NullContext.Value)
		{
		}

		IItemTypeCommonContainer<TDvsr> ITypeSetGeneratorItemTypeSetter<TDvsr>.GetMainType(TypeInfo info)
		{
			return GetCommonObject(info);
		}

		IPropertyTypeSetter<TDvsr> IPropertyTypeSetGenerator<TDvsr>.GetMainTypeSetter(TypeInfo info)
		{
			return GetCommonObject(info);
		}

		ISetterWithItemTypes<TDvsr, SavingActionPreHandlingTypedStrategy<TPropertyContext, TContext>> ISetGeneratorFiller<TypeInfo, ISetterWithItemTypes<TDvsr, SavingActionPreHandlingTypedStrategy<TPropertyContext, TContext>>>.GetSetter(TypeInfo index)
		{
			return GetCommonObject(index);
		}

		IConvertPropertyMethodSetter<TDvsr, TContext> ISetGeneratorFiller<TypeInfo, IConvertPropertyMethodSetter<TDvsr, TContext>>.GetSetter(TypeInfo index)
		{
			return GetCommonObject(index);
		}

		ISet<int, SavingActionPreHandlingStrategy<TContext>> ISetGenerator<TDvsr, ISet<int, SavingActionPreHandlingStrategy<TContext>>>.GetSet(TDvsr divisor)
		{
			return new TypedSet(GetSet(divisor));
		}

		public sealed class CommonItemType : CommonItemType<TDvsr, ItemType<TPropertyContext, TContext>, IMainType, NullContext>
		{
			private readonly CommonContentCollection<TDvsr, SavingActionPreHandlingTypedStrategy<TPropertyContext, TContext>> m_strategies;
			private readonly List<KeyValuePair<Condition<TDvsr>, PropertyInfo>> m_properties = new List<KeyValuePair<Condition<TDvsr>, PropertyInfo>>();
			private readonly Dictionary<PropertyInfo, CommonContentCollection<TDvsr, Func<object, ActionOwner, TContext, SavingActionPropertyStatuses>>> m_propertyStrategies =
				new Dictionary<PropertyInfo, CommonContentCollection<TDvsr, Func<object, ActionOwner, TContext, SavingActionPropertyStatuses>>>();

			public CommonItemType()
			{
				m_strategies = new CommonContentCollection<TDvsr, SavingActionPreHandlingTypedStrategy<TPropertyContext, TContext>>(this, true);
			}

			internal void AddStrategy(Condition<TDvsr> condition, SavingActionPreHandlingTypedStrategy<TPropertyContext, TContext> strategy)
			{
				m_strategies.Add(condition, strategy);
			}

			internal void AddProperty(Condition<TDvsr> condition, PropertyInfo info)
			{
				m_properties.Add(new KeyValuePair<Condition<TDvsr>, PropertyInfo>(condition, info));
			}

			internal void AddPropertyStrategy(Condition<TDvsr> condition, PropertyInfo info, Func<object, ActionOwner, TContext, SavingActionPropertyStatuses> strategy)
			{
				CommonContentCollection<TDvsr, Func<object, ActionOwner, TContext, SavingActionPropertyStatuses>> strategies;
				if (!m_propertyStrategies.TryGetValue(info, out strategies))
					m_propertyStrategies.Add(info, strategies = new CommonContentCollection<TDvsr, Func<object, ActionOwner, TContext, SavingActionPropertyStatuses>>(this, true));
				strategies.Add(condition, strategy);
			}

			/// <summary>The typed strategy, and the strategy of each property declared for the divisor.</summary>
			protected override void CustomInitialize(ItemType<TPropertyContext, TContext> concreteObj, ItemTypeContext<IMainType, NullContext> context, params TDvsr[] divisors)
			{
				concreteObj.SetStrategy(m_strategies.GetFirstConcreteForDivisor(divisors));
				foreach (var property in m_properties)
				{
					CommonContentCollection<TDvsr, Func<object, ActionOwner, TContext, SavingActionPropertyStatuses>> strategies;
					if (!property.Key.IsSatisfied(divisors) || !m_propertyStrategies.TryGetValue(property.Value, out strategies))
						continue;
					var strategy = strategies.GetFirstConcreteForDivisor(divisors);
					if (strategy != null)
						concreteObj.SetPropertyStrategy(property.Value, strategy);
				}
			}
		}

		public sealed class CommonMainType : CommonMainType<TDvsr, MainType<ItemType<TPropertyContext, TContext>, IMainType>, IMainType, CommonItemType, ItemType<TPropertyContext, TContext>, NullContext>,
			ISetterWithItemTypes<TDvsr, SavingActionPreHandlingTypedStrategy<TPropertyContext, TContext>>,
			IConvertPropertyMethodSetter<TDvsr, TContext>,
			IPropertyTypeSetter<TDvsr>
		{
			public void SetValue(SavingActionPreHandlingTypedStrategy<TPropertyContext, TContext> value, params int[] itemTypeMasks)
			{
				SetValue(Condition, value, itemTypeMasks);
			}

			public void SetValue(Condition<TDvsr> condition, SavingActionPreHandlingTypedStrategy<TPropertyContext, TContext> value, params int[] itemTypeExtensionMasks)
			{
				foreach (var itemType in GetItemTypesByMask(condition, itemTypeExtensionMasks))
					itemType.AddStrategy(condition, value);
			}

			public void SetValue<T>(Condition<TDvsr> condition, PropertyInfo<T> info, SavingActionPropertyPreHandling<T, TContext> strategy, params int[] itemTypeMasks)
			{
				foreach (var itemType in GetItemTypesByMask(condition, itemTypeMasks))
					itemType.AddPropertyStrategy(condition, info, (value, owner, context) => strategy((IPropertyValue<T>)value, owner, context));
			}

			public void AddProperty(Condition<TDvsr> condition, PropertyInfo info, params int[] itemTypeMasks)
			{
				foreach (var itemType in GetItemTypesByMask(condition, itemTypeMasks))
					itemType.AddProperty(condition, info);
			}
		}

		/// <summary>The converting strategy of a type index: the item type's typed strategy, or
		/// <see cref="HandlingTypeStrategies{TPropertyContext, TContext}.Default"/> where it has only property strategies.</summary>
		private sealed class TypedSet : ISet<int, SavingActionPreHandlingStrategy<TContext>>
		{
			private readonly TypeSet<MainType<ItemType<TPropertyContext, TContext>, IMainType>, ItemType<TPropertyContext, TContext>, IMainType> m_set;

			public TypedSet(TypeSet<MainType<ItemType<TPropertyContext, TContext>, IMainType>, ItemType<TPropertyContext, TContext>, IMainType> set)
			{
				m_set = set;
			}

			public SavingActionPreHandlingStrategy<TContext> GetDefaultObject()
			{
				return null;
			}

			public SavingActionPreHandlingStrategy<TContext> GetObject(int index)
			{
				SavingActionPreHandlingStrategy<TContext> value;
				TryGetObject(index, out value);
				return value;
			}

			public bool TryGetObject(int index, out SavingActionPreHandlingStrategy<TContext> value)
			{
				ItemType<TPropertyContext, TContext> type;
				value = null;
				if (!m_set.TryGetItemType(index, out type))
					return false;
				if (type.Strategy != null)
					value = (edit, context) => type.Strategy(type, (DDLPropActionEdit)edit, context);
				else if (type.HasPropertyStrategies)
					value = (edit, context) => HandlingTypeStrategies<TPropertyContext, TContext>.Default(type, (DDLPropActionEdit)edit, context);
				return value != null;
			}

			public bool Contains(int index)
			{
				SavingActionPreHandlingStrategy<TContext> value;
				return TryGetObject(index, out value);
			}
		}
	}
}
