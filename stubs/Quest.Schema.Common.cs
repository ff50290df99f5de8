// Stand-in for the maker's library Quest.Schema.Common (no registry serves it): the declaration
// framework that builds, for a target divisor, the sets of objects declared under conditions
// (set generators, common and concrete objects, static and typed sets, generator selectors), and
// the script generator.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Quest.Schema.Common.Base;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Base;
using Quest.Schema.Common.Interfaces.Declarations;
using Quest.Schema.Common.Interfaces.Declarations.Base;
using Quest.Schema.Common.Interfaces.ObjectProperties;
using Quest.Schema.Common.Interfaces.Scripter;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Interfaces.Types;
using Quest.Schema.Common.Types.Base;
using Quest.Schema.Common.Types.Interfaces.Types;
using Quest.Schema.Common.Types.WithItemTypes;
using Quest.Schema.MSSQL.Actions.ActionEdits;
using Quest.Schema.MSSQL.Interfaces;

namespace Quest.Schema.Common.Base
{
	public sealed class NullContext
	{
		public static readonly NullContext Value = new NullContext();

		private NullContext()
		{
		}
	}

	public interface ISetter<TDvsr, TValue>
	{
		void SetValue(TValue value);

		void SetValue(Condition<TDvsr> condition, TValue value);
	}

	public interface ISubObjectSetter<TDvsr, TIndex, TValue>
	{
		void SetValue(TIndex index, TValue value);

		void SetValue(Condition<TDvsr> condition, TIndex index, TValue value);
	}

	public interface ISetGeneratorFiller<TIndex, TSetter>
	{
		TSetter GetSetter(TIndex index);
	}

	public interface ISetGenerator<TDvsr, TSet>
	{
		TSet GetSet(TDvsr divisor);
	}

	public interface ICommonObjectContainer<TDvsr, TIndex>
	{
		void AddCommonObject(Condition<TDvsr> condition, TIndex index);
	}

	public interface IConcreteObjectBase<TIndex>
	{
		void Initialize(TIndex index);
	}

	public interface ICommonObjectBase<TDvsr, TIndex, TConcrete, TContext> : IConditionHolder<TDvsr>
	{
		TIndex Index { get; }

		TConcrete GetConcreteObject(TContext context, TDvsr[] divisors);

		void Initialize(Condition<TDvsr> condition, TIndex index);
	}

	/// <summary>An object of a set built for one divisor.</summary>
	public abstract class ConcreteObjectBase<TIndex> : IConcreteObjectBase<TIndex>
	{
		private TIndex m_index;

		public TIndex Index
		{
			[DebuggerStepThrough]
			get { return m_index; }
		}

		void IConcreteObjectBase<TIndex>.Initialize(TIndex index)
		{
			m_index = index;
		}
	}

	/// <summary>A declared object: it exists under its condition and makes the concrete object for a divisor.</summary>
	public abstract class CommonObjectBase<TDvsr, TIndex, TConcrete, TContext> : IConditionHolder<TDvsr>
		where TConcrete : ConcreteObjectBase<TIndex>, new()
	{
		private Condition<TDvsr> m_condition;
		private TIndex m_index;

		public Condition<TDvsr> Condition
		{
			[DebuggerStepThrough]
			get { return m_condition; }
		}

		public TIndex Index
		{
			[DebuggerStepThrough]
			get { return m_index; }
		}

		public void Initialize(Condition<TDvsr> condition, TIndex index)
		{
			m_condition = condition;
			m_index = index;
		}

		public TConcrete GetConcreteObject(TContext context, params TDvsr[] divisors)
		{
			var concreteObj = new TConcrete();
			((IConcreteObjectBase<TIndex>)concreteObj).Initialize(m_index);
			CustomInitialize(concreteObj, context, divisors);
			return concreteObj;
		}

		protected virtual void CustomInitialize(TConcrete concreteObj, TContext context, params TDvsr[] divisors)
		{
		}
	}

	/// <summary>Declared sub-objects in the order they were added.</summary>
	public sealed class CommonObjectCollection<TIndex, TCommon, TDvsr, TConcrete, TContext>
		where TCommon : ICommonObjectBase<TDvsr, TIndex, TConcrete, TContext>
	{
		private readonly List<TCommon> m_objects = new List<TCommon>();

		public void Add(TCommon obj)
		{
			m_objects.Add(obj);
		}

		public TCommon this[TIndex index]
		{
			get { return m_objects.First(obj => EqualityComparer<TIndex>.Default.Equals(obj.Index, index)); }
		}

		/// <summary>The concrete objects of those whose condition holds, in the order of adding.</summary>
		public IList<TConcrete> GetConcreteObjects(TContext context, params TDvsr[] divisors)
		{
			return m_objects.Where(obj => obj.Condition.IsSatisfied(divisors)).Select(obj => obj.GetConcreteObject(context, divisors)).ToList();
		}
	}

	/// <summary>The concrete objects built for one divisor, by index.</summary>
	public class Set<TIndex, TConcrete> : ISet<TIndex, TConcrete>
	{
		private readonly Dictionary<TIndex, TConcrete> m_objects = new Dictionary<TIndex, TConcrete>();

		protected IEnumerable<TConcrete> Objects
		{
			[DebuggerStepThrough]
			get { return m_objects.Values; }
		}

		public TConcrete GetDefaultObject()
		{
			return default(TConcrete);
		}

		public TConcrete GetObject(TIndex index)
		{
			TConcrete value;
			if (!m_objects.TryGetValue(index, out value))
				throw new KeyNotFoundException(string.Format("{0} is not declared for this target", index));
			return value;
		}

		public bool TryGetObject(TIndex index, out TConcrete value)
		{
			return m_objects.TryGetValue(index, out value);
		}

		public bool Contains(TIndex index)
		{
			return m_objects.ContainsKey(index);
		}

		internal void Add(TIndex index, TConcrete value)
		{
			m_objects.Add(index, value);
		}
	}

	/// <summary>Holds the declared objects and builds the set of those whose condition holds for a divisor.</summary>
	public abstract class SetGeneratorBase<TDvsr, TSet, TIndex, TCommon, TConcrete, TContext> : ICommonObjectContainer<TDvsr, TIndex>
		where TSet : Set<TIndex, TConcrete>, new()
		where TCommon : CommonObjectBase<TDvsr, TIndex, TConcrete, TContext>, new()
		where TConcrete : ConcreteObjectBase<TIndex>, new()
	{
		private readonly List<TCommon> m_commonObjects;
		private readonly TContext m_context;

		protected SetGeneratorBase(TContext context)
			: this(0, context)
		{
		}

		protected SetGeneratorBase(int capacity, TContext context)
		{
			m_commonObjects = new List<TCommon>(capacity);
			m_context = context;
		}

		public void AddCommonObject(Condition<TDvsr> condition, TIndex index)
		{
			var obj = new TCommon();
			obj.Initialize(condition, index);
			m_commonObjects.Add(obj);
		}

		public TCommon GetCommonObject(TIndex index)
		{
			return m_commonObjects.First(obj => EqualityComparer<TIndex>.Default.Equals(obj.Index, index));
		}

		public TSet GetSet(TDvsr divisor)
		{
			var set = new TSet();
			foreach (var obj in m_commonObjects)
			{
				if (obj.Condition.IsSatisfied(divisor))
					set.Add(obj.Index, obj.GetConcreteObject(m_context, divisor));
			}
			return set;
		}
	}

	public sealed class GeneratorHolder<TInfo, TGenerator>
	{
		private readonly TInfo m_info;
		private readonly Func<TGenerator> m_factory;

		public GeneratorHolder(TInfo info, Func<TGenerator> factory)
		{
			m_info = info;
			m_factory = factory;
		}

		public TInfo Info
		{
			[DebuggerStepThrough]
			get { return m_info; }
		}

		internal TGenerator CreateGenerator()
		{
			return m_factory();
		}
	}

	/// <summary>Builds the generator of each holder once, and hands out the sets of a divisor by info.</summary>
	public sealed class GeneratorSelector<TInfo, TDvsr, TGenerator, TSet> where TGenerator : ISetGenerator<TDvsr, TSet>
	{
		private readonly GeneratorHolder<TInfo, TGenerator>[] m_holders;
		private readonly object m_lock = new object();
		private volatile Dictionary<TInfo, TGenerator> m_generators;

		public GeneratorSelector(GeneratorHolder<TInfo, TGenerator>[] holders)
		{
			m_holders = holders;
		}

		public void Initialize()
		{
			lock (m_lock)
			{
				if (m_generators == null)
					m_generators = m_holders.ToDictionary(holder => holder.Info, holder => holder.CreateGenerator());
			}
		}

		public SetSelector<TInfo, TSet> GetSetSelector(TDvsr divisor)
		{
			var generators = m_generators;
			if (generators == null)
				throw new InvalidOperationException("The generators are not built: run the pre-initialization first.");
			return new SetSelector<TInfo, TSet>(generators.ToDictionary(pair => pair.Key, pair => new Lazy<TSet>(() => pair.Value.GetSet(divisor))));
		}
	}

	/// <summary>The sets of one divisor, each built on first use.</summary>
	public sealed class SetSelector<TInfo, TSet>
	{
		private readonly Dictionary<TInfo, Lazy<TSet>> m_sets;

		internal SetSelector(Dictionary<TInfo, Lazy<TSet>> sets)
		{
			m_sets = sets;
		}

		public bool TryGetSet(TInfo info, out TSet set)
		{
			Lazy<TSet> lazySet;
			if (info != null && m_sets.TryGetValue(info, out lazySet))
			{
				set = lazySet.Value;
				return true;
			}
			set = default(TSet);
			return false;
		}
	}
}

namespace Quest.Schema.Common.Base.Static
{
	/// <summary>One value for every index the set contains.</summary>
	public abstract class ValueStaticSet<TIndex, TValue> : ISet<TIndex, TValue>
	{
		private TValue m_value;
		private bool m_hasValue;

		public TValue GetDefaultObject()
		{
			return m_value;
		}

		public TValue GetObject(TIndex index)
		{
			TValue value;
			TryGetObject(index, out value);
			return value;
		}

		public bool TryGetObject(TIndex index, out TValue value)
		{
			var found = m_hasValue && Contains(index);
			value = found ? m_value : default(TValue);
			return found;
		}

		public abstract bool Contains(TIndex index);

		internal void SetValue(TValue value)
		{
			m_value = value;
			m_hasValue = true;
		}
	}

	/// <summary>Declares the one value of a static set; the set has it only where the generator's condition holds.</summary>
	public sealed class ValueStaticGenerator<TDvsr, TIndex, TValue, TSet> : ISetGenerator<TDvsr, ISet<TIndex, TValue>>, IConditionHolder<TDvsr>
		where TSet : ValueStaticSet<TIndex, TValue>, new()
	{
		private readonly Condition<TDvsr> m_condition;
		private readonly CommonContentCollection<TDvsr, TValue> m_values;

		public ValueStaticGenerator(Condition<TDvsr> condition)
		{
			m_condition = condition;
			m_values = new CommonContentCollection<TDvsr, TValue>(this, true);
		}

		public Condition<TDvsr> Condition
		{
			[DebuggerStepThrough]
			get { return m_condition; }
		}

		public void SetValue(TValue value)
		{
			m_values.Add(value);
		}

		public void SetValue(Condition<TDvsr> condition, TValue value)
		{
			m_values.Add(condition, value);
		}

		public ISet<TIndex, TValue> GetSet(TDvsr divisor)
		{
			var set = new TSet();
			if (m_condition.IsSatisfied(divisor))
			{
				var value = m_values.GetFirstConcreteForDivisor(divisor);
				if (value != null)
					set.SetValue(value);
			}
			return set;
		}
	}
}

namespace Quest.Schema.Common.Base.Static.Typed
{
	public sealed class TypedValueStaticSet<TValue> : Static.ValueStaticSet<int, TValue>
	{
		/// <summary>True for a type index: one with main type bits.</summary>
		public override bool Contains(int index)
		{
			return (index & SearchLevels.StrongTypeMask) != 0;
		}
	}
}

namespace Quest.Schema.Common.Types.Base
{
	/// <summary>A concrete item type; its index is the item part of a type index.</summary>
	public abstract class ItemType<TIMain> : ConcreteObjectBase<int>
	{
	}
}

namespace Quest.Schema.Common.Types.Interfaces.Types
{
	public interface IItemTypeCommonContainer<TDvsr>
	{
		/// <summary>Adds the default item type (0).</summary>
		IItemTypeCommonContainer<TDvsr> AddItemType(Condition<TDvsr> condition);

		/// <summary>Adds an item type under the main type's own condition.</summary>
		IItemTypeCommonContainer<TDvsr> AddItemType(int itemTypeIndex);

		IItemTypeCommonContainer<TDvsr> AddItemType(Condition<TDvsr> condition, int itemTypeIndex);

		IItemTypeCommonContainer<TDvsr> AddItemType(Condition<TDvsr> condition, ItemTypeInfo info);
	}

	public interface ITypeSetGeneratorItemTypeSetter<TDvsr>
	{
		IItemTypeCommonContainer<TDvsr> GetMainType(TypeInfo info);
	}
}

namespace Quest.Schema.Common.Types.Interfaces.Properties.Common.Generators
{
	public interface IPropertyTypeSetter<TDvsr>
	{
		/// <summary>Declares the property on the item types whose index is one of the masks; on all of them without masks.</summary>
		void AddProperty(Condition<TDvsr> condition, PropertyInfo info, params int[] itemTypeMasks);
	}

	public interface IPropertyTypeSetGenerator<TDvsr>
	{
		IPropertyTypeSetter<TDvsr> GetMainTypeSetter(TypeInfo info);
	}

	public interface IPropertyTypeSetGeneratorWithItemTypes<TDvsr> : IPropertyTypeSetGenerator<TDvsr>
	{
	}
}

namespace Quest.Schema.Common.Types.WithItemTypes
{
	public sealed class ItemTypeContext<TIMain, TContext>
	{
		private readonly TIMain m_mainType;
		private readonly TContext m_context;

		public ItemTypeContext(TIMain mainType, TContext context)
		{
			m_mainType = mainType;
			m_context = context;
		}

		public TIMain MainType
		{
			[DebuggerStepThrough]
			get { return m_mainType; }
		}

		public TContext Context
		{
			[DebuggerStepThrough]
			get { return m_context; }
		}
	}

	/// <summary>A concrete main type with its item types.</summary>
	public class MainType<TItem, TIMain> : ConcreteObjectBase<TypeInfo>, IMainType where TItem : ItemType<TIMain>
	{
		private readonly Dictionary<int, TItem> m_itemTypes = new Dictionary<int, TItem>();

		/// <summary>The item type of the index, else the default item type (0).</summary>
		public bool TryGetItemType(int itemTypeIndex, out TItem itemType)
		{
			return m_itemTypes.TryGetValue(itemTypeIndex, out itemType) || m_itemTypes.TryGetValue(0, out itemType);
		}

		internal void Add(int itemTypeIndex, TItem itemType)
		{
			m_itemTypes.TryAdd(itemTypeIndex, itemType);
		}
	}

	public abstract class CommonItemType<TDvsr, TItem, TIMain, TContext> : CommonObjectBase<TDvsr, int, TItem, ItemTypeContext<TIMain, TContext>>
		where TItem : ItemType<TIMain>, new()
	{
	}

	/// <summary>A declared main type: it holds its declared item types.</summary>
	public abstract class CommonMainType<TDvsr, TMain, TIMain, TCommonItem, TItem, TContext> : CommonObjectBase<TDvsr, TypeInfo, TMain, TContext>, IItemTypeCommonContainer<TDvsr>
		where TMain : MainType<TItem, TIMain>, new()
		where TCommonItem : CommonItemType<TDvsr, TItem, TIMain, TContext>, new()
		where TItem : ItemType<TIMain>, new()
	{
		private readonly List<TCommonItem> m_itemTypes = new List<TCommonItem>();

		public IItemTypeCommonContainer<TDvsr> AddItemType(Condition<TDvsr> condition)
		{
			return AddItemType(condition, 0);
		}

		public IItemTypeCommonContainer<TDvsr> AddItemType(int itemTypeIndex)
		{
			return AddItemType(Condition, itemTypeIndex);
		}

		public IItemTypeCommonContainer<TDvsr> AddItemType(Condition<TDvsr> condition, ItemTypeInfo info)
		{
			return AddItemType(condition, info.Index);
		}

		public IItemTypeCommonContainer<TDvsr> AddItemType(Condition<TDvsr> condition, int itemTypeIndex)
		{
			var itemType = new TCommonItem();
			itemType.Initialize(condition, itemTypeIndex);
			m_itemTypes.Add(itemType);
			return this;
		}

		/// <summary>The item types whose index is one of the masks; all of them where no mask is given.</summary>
		protected IEnumerable<TCommonItem> GetItemTypesByMask(Condition<TDvsr> condition, params int[] itemTypeMasks)
		{
			return m_itemTypes.Where(itemType => itemTypeMasks.Length == 0 || itemTypeMasks.Contains(itemType.Index)).ToArray();
		}

		protected override void CustomInitialize(TMain concreteObj, TContext context, params TDvsr[] divisors)
		{
			var itemContext = new ItemTypeContext<TIMain, TContext>((TIMain)(object)concreteObj, context);
			foreach (var itemType in m_itemTypes)
			{
				if (itemType.Condition.IsSatisfied(divisors))
					concreteObj.Add(itemType.Index, itemType.GetConcreteObject(itemContext, divisors));
			}
		}
	}
}

namespace Quest.Schema.Common.Types
{
	public interface ISetterWithItemTypes<TValue>
	{
		void SetValue(TValue value, params int[] itemTypeMasks);
	}

	public interface ISetterWithItemTypes<TDvsr, TValue> : ISetterWithItemTypes<TValue>
	{
		void SetValue(Condition<TDvsr> condition, TValue value, params int[] itemTypeExtensionMasks);
	}

	public interface ISetGeneratorWithItemTypesFiller<TDvsr, TIndex, TValue> : ISetGeneratorFiller<TIndex, ISetterWithItemTypes<TDvsr, TValue>>
	{
	}

	/// <summary>The main types built for one divisor; a type index finds its item type.</summary>
	public sealed class TypeSet<TMain, TItem, TIMain> : Set<TypeInfo, TMain>
		where TMain : MainType<TItem, TIMain>
		where TItem : ItemType<TIMain>
	{
		public TItem GetItemType(int typeIndex)
		{
			TItem itemType;
			TryGetItemType(typeIndex, out itemType);
			return itemType;
		}

		public bool TryGetItemType(int typeIndex, out TItem itemType)
		{
			var mainType = Objects.FirstOrDefault(main => main.Index.Index == (typeIndex & SearchLevels.StrongTypeMask));
			itemType = null;
			return mainType != null && mainType.TryGetItemType(typeIndex & SearchLevels.ItemTypeMask, out itemType);
		}
	}

	public abstract class TypeSetGenerator<TDvsr, TSet, TCommonMain, TMain, TContext> : SetGeneratorBase<TDvsr, TSet, TypeInfo, TCommonMain, TMain, TContext>
		where TSet : Set<TypeInfo, TMain>, new()
		where TCommonMain : CommonObjectBase<TDvsr, TypeInfo, TMain, TContext>, new()
		where TMain : ConcreteObjectBase<TypeInfo>, new()
	{
		protected TypeSetGenerator(TContext context)
			: base(context)
		{
		}

		protected TypeSetGenerator(int capacity, TContext context)
			: base(capacity, context)
		{
		}
	}
}

namespace Quest.Schema.Common.Interfaces.Scripter
{
	public sealed class ScripterOptions
	{
		private bool m_autoDelimiters = true;

		/// <summary>True where each script ends with a statement delimiter.</summary>
		public bool AutoDelimiters
		{
			[DebuggerStepThrough]
			get { return m_autoDelimiters; }
			[DebuggerStepThrough]
			set { m_autoDelimiters = value; }
		}
	}
}

namespace Quest.Schema.Common.Scripter
{
	public static class ScriptGeneratorFactory
	{
		/// <param name="otherActions">Scripts the actions that are neither an EXEC nor a DDL action with a body; may be null.</param>
		public static ScriptGenerator Create(Divisor divisor, ScripterOptions options, Func<IActionEdit, string> otherActions)
		{
			return new ScriptGenerator(options, otherActions);
		}
	}

	/// <summary>Writes an exec action as its EXEC statement, and a DDL action as its body.</summary>
	public sealed class ScriptGenerator
	{
		private readonly ScripterOptions m_options;
		private readonly Func<IActionEdit, string> m_otherActions;

		internal ScriptGenerator(ScripterOptions options, Func<IActionEdit, string> otherActions)
		{
			m_options = options;
			m_otherActions = otherActions;
		}

		public string GenerateScript(IActionEdit action)
		{
			string script;
			var exec = action as ExecActionEdit;
			var ddl = action as DDLPropActionEdit;
			if (exec != null)
			{
				var parameters = exec.Parameters.Select(parameter => (parameter.Name == null ? string.Empty : parameter.Name + " = ") + parameter.Value + (parameter.Output ? " OUTPUT" : string.Empty));
				script = string.Join(" ", new[] { "EXEC", string.Join(".", exec.ModuleName.Indexes) }.Concat(parameters.Any() ? new[] { string.Join(", ", parameters) } : new string[0]));
			}
			else if (ddl != null && (ddl.Properties.Contains(ObjProperty.Infos.Body) || ddl.Properties.Contains(ObjProperty.Infos.BodyPart)))
			{
				script = (ddl.Properties.GetProperty(ObjProperty.Infos.Body) ?? ddl.Properties.GetProperty(ObjProperty.Infos.BodyPart)).Value;
			}
			else if (m_otherActions != null)
			{
				script = m_otherActions(action);
			}
			else
			{
				throw new NotSupportedException("No script for the action " + action.Info);
			}
			return m_options.AutoDelimiters ? script + ";" : script;
		}
	}
}
