// Stand-in for the maker's library Quest.Schema.Common (its Interfaces part; no registry serves it):
// divisors and conditions, sets, type and property infos, search levels, and the tree of action
// edits that the action converter reads and fills.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Quest.Schema.Common.Interfaces.Actions.Contents;
using Quest.Schema.Common.Interfaces.Actions.Records;
using Quest.Schema.Common.Interfaces.Declarations;
using Quest.Schema.Common.Interfaces.ObjectProperties;
using Quest.Schema.Common.Interfaces.ObjectProperties.PropertyValues;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Shared.Dictionary;

namespace Quest.Schema.Common.Interfaces
{
	/// <summary>What a target is: the conditions of the declarations hold for a divisor or not.</summary>
	public abstract class Divisor
	{
	}

	public sealed class TwoPartDivisor<TFirst, TSecond> : Divisor
	{
		private readonly TFirst m_first;
		private readonly TSecond m_second;

		public TwoPartDivisor(TFirst first, TSecond second)
		{
			m_first = first;
			m_second = second;
		}

		public TFirst First
		{
			[DebuggerStepThrough]
			get { return m_first; }
		}

		public TSecond Second
		{
			[DebuggerStepThrough]
			get { return m_second; }
		}
	}

	/// <summary>The values from <see cref="Begin"/> to <see cref="End"/>.</summary>
	public sealed class IntervalDivisor<T> : Divisor
	{
		private readonly T m_begin;
		private readonly T m_end;

		public IntervalDivisor(T begin, T end)
		{
			m_begin = begin;
			m_end = end;
		}

		public T Begin
		{
			[DebuggerStepThrough]
			get { return m_begin; }
		}

		public T End
		{
			[DebuggerStepThrough]
			get { return m_end; }
		}
	}

	public sealed class ArrayDivisor<T> : Divisor
	{
		private readonly T[] m_values;

		public ArrayDivisor(params T[] values)
		{
			m_values = values;
		}

		public IEnumerable<T> Values
		{
			[DebuggerStepThrough]
			get { return m_values; }
		}
	}
}

namespace Quest.Schema.Common.Interfaces.Declarations
{
	/// <summary>A condition that holds for some divisors.</summary>
	public sealed class Condition<TDvsr>
	{
		private readonly Func<TDvsr, bool> m_predicate;

		public Condition(Func<TDvsr, bool> predicate)
		{
			m_predicate = predicate;
		}

		/// <summary>True where the condition holds for every divisor given.</summary>
		public bool IsSatisfied(params TDvsr[] divisors)
		{
			return divisors.All(m_predicate);
		}
	}
}

namespace Quest.Schema.Common.Interfaces.Declarations.Base
{
	/// <summary>A declared object that exists under a condition.</summary>
	public interface IConditionHolder<TDvsr>
	{
		Condition<TDvsr> Condition { get; }
	}

	/// <summary>The values of one setting of a declared object, each under a condition.</summary>
	public sealed class CommonContentCollection<TDvsr, T>
	{
		private readonly IConditionHolder<TDvsr> m_owner;
		private readonly bool m_ownerCondition;
		private readonly List<KeyValuePair<Condition<TDvsr>, T>> m_values = new List<KeyValuePair<Condition<TDvsr>, T>>();

		/// <param name="ownerCondition">True where a value added without a condition takes the owner's; else it always holds.</param>
		public CommonContentCollection(IConditionHolder<TDvsr> owner, bool ownerCondition)
		{
			m_owner = owner;
			m_ownerCondition = ownerCondition;
		}

		public void Add(T value)
		{
			Add(null, value);
		}

		public void Add(Condition<TDvsr> condition, T value)
		{
			m_values.Add(new KeyValuePair<Condition<TDvsr>, T>(condition, value));
		}

		/// <summary>The first value added whose condition holds for the divisors, else the default.</summary>
		public T GetFirstConcreteForDivisor(params TDvsr[] divisors)
		{
			foreach (var value in m_values)
			{
				var condition = value.Key ?? (m_ownerCondition ? m_owner.Condition : null);
				if (condition == null || condition.IsSatisfied(divisors))
					return value.Value;
			}
			return default(T);
		}
	}
}

namespace Quest.Schema.Common.Interfaces.Base
{
	public interface ISet<TIndex, TValue>
	{
		TValue GetDefaultObject();

		TValue GetObject(TIndex index);

		bool TryGetObject(TIndex index, out TValue value);

		bool Contains(TIndex index);
	}

	/// <summary>Marks a generator of sets.</summary>
	public interface ISetGenerator
	{
	}
}

namespace Quest.Schema.Common.Interfaces.Types
{
	/// <summary>A main object type; its index holds the type bits (index &amp; 0x7FFFC000).</summary>
	public sealed class TypeInfo : InfoBase<int, TypeInfo>
	{
		public TypeInfo(int index, InfoDictionaryBase<int, TypeInfo> dictionary, string name)
			: base(index, dictionary, name)
		{
		}
	}

	/// <summary>An item type of a main type; its index is the low bits of a type index (index &amp; 0x3FFF).</summary>
	public sealed class ItemTypeInfo
	{
		private readonly int m_index;

		public ItemTypeInfo(int index)
		{
			m_index = index;
		}

		public int Index
		{
			[DebuggerStepThrough]
			get { return m_index; }
		}
	}

	public interface IMainType
	{
		TypeInfo Index { get; }
	}
}

namespace Quest.Schema.Common.Interfaces.Tree.Search
{
	/// <summary>A reference to an object of the schema tree.</summary>
	public abstract class SearchLevels
	{
		/// <summary>The main type bits of a type index.</summary>
		public const int StrongTypeMask = 0x7FFFC000;

		/// <summary>The item type bits of a type index.</summary>
		public const int ItemTypeMask = 0x3FFF;
	}

	/// <summary>One level of a reference: the name of an object and its type index.</summary>
	public sealed class SearchLevel<T>
	{
		private readonly T m_index;
		private readonly int m_typeIndex;

		public SearchLevel(T index, int typeIndex)
		{
			m_index = index;
			m_typeIndex = typeIndex;
		}

		public T Index
		{
			[DebuggerStepThrough]
			get { return m_index; }
		}

		public int TypeIndex
		{
			[DebuggerStepThrough]
			get { return m_typeIndex; }
		}

		/// <summary>True where the object has no name of its own.</summary>
		public bool IsDefaultIndex
		{
			get { return EqualityComparer<T>.Default.Equals(m_index, default(T)); }
		}
	}

	/// <summary>The levels of a reference, the first of them at the tree level <see cref="BeginTreeLevel"/>
	/// (4 a schema, 5 an object, 6 a sub-object).</summary>
	public sealed class SearchLevels<T> : SearchLevels
	{
		private readonly byte m_beginTreeLevel;
		private readonly List<SearchLevel<T>> m_levels;

		public SearchLevels(byte beginTreeLevel, params SearchLevel<T>[] levels)
		{
			m_beginTreeLevel = beginTreeLevel;
			m_levels = new List<SearchLevel<T>>(levels);
		}

		public byte BeginTreeLevel
		{
			[DebuggerStepThrough]
			get { return m_beginTreeLevel; }
		}

		/// <summary>The tree level of the last level.</summary>
		public int ObjectLevel
		{
			get { return m_beginTreeLevel + m_levels.Count - 1; }
		}

		public int Count
		{
			[DebuggerStepThrough]
			get { return m_levels.Count; }
		}

		public SearchLevel<T> this[int index]
		{
			[DebuggerStepThrough]
			get { return m_levels[index]; }
		}

		public SearchLevel<T> LastLevel
		{
			get { return m_levels[m_levels.Count - 1]; }
		}

		public int LastLevelTypeIndex
		{
			get { return LastLevel.TypeIndex; }
		}

		public int LastLevelStrongTypeIndex
		{
			get { return LastLevel.TypeIndex & StrongTypeMask; }
		}

		public IEnumerable<T> Indexes
		{
			get { return m_levels.Select(level => level.Index).ToArray(); }
		}

		public string FullName
		{
			get { return string.Join(".", m_levels.Select(level => "[" + level.Index + "]")); }
		}

		public void Add(T index, int typeIndex)
		{
			Add(new SearchLevel<T>(index, typeIndex));
		}

		public void Add(SearchLevel<T> level)
		{
			m_levels.Add(level);
		}

		public void RemoveLastLevel()
		{
			m_levels.RemoveAt(m_levels.Count - 1);
		}

		public SearchLevels<T> Clone()
		{
			return new SearchLevels<T>(m_beginTreeLevel, m_levels.ToArray());
		}

		public SearchLevels<T> GetParentLevels()
		{
			var parent = Clone();
			parent.RemoveLastLevel();
			return parent;
		}

		/// <summary>The levels that stand at the tree levels given.</summary>
		public SearchLevels<T> GetLevels(byte[] treeLevels)
		{
			var selected = Enumerable.Range(0, m_levels.Count).Where(i => treeLevels.Contains((byte)(m_beginTreeLevel + i))).ToArray();
			return new SearchLevels<T>((byte)(m_beginTreeLevel + selected.FirstOrDefault()), selected.Select(i => m_levels[i]).ToArray());
		}

		public IEnumerable<T> GetIndexesForLevels(byte[] treeLevels)
		{
			return GetLevels(treeLevels).Indexes;
		}

		/// <summary>The same levels with their main type indexes only.</summary>
		public SearchLevels<T> ToStrongTyped()
		{
			return new SearchLevels<T>(m_beginTreeLevel, m_levels.Select(level => new SearchLevel<T>(level.Index, level.TypeIndex & StrongTypeMask)).ToArray());
		}
	}
}

namespace Quest.Schema.Common.Interfaces.ObjectProperties
{
	public abstract class PropertyInfo : InfoBase<int, PropertyInfo>
	{
		protected PropertyInfo(int index, InfoDictionaryBase<int, PropertyInfo> dictionary, string name)
			: base(index, dictionary, name)
		{
		}

		internal abstract object CreateValue(object value);

		internal abstract object GetValue(object propertyValue);
	}

	public sealed class PropertyInfo<T> : PropertyInfo
	{
		public PropertyInfo(int index, InfoDictionaryBase<int, PropertyInfo> dictionary, string name)
			: base(index, dictionary, name)
		{
		}

		internal override object CreateValue(object value)
		{
			return new PropertyValue<T>((T)value);
		}

		internal override object GetValue(object propertyValue)
		{
			return ((IPropertyValue<T>)propertyValue).Value;
		}
	}

	/// <summary>The properties an action edit holds, in the order they were set.</summary>
	public sealed class PropertyCollection
	{
		private readonly List<KeyValuePair<PropertyInfo, object>> m_values = new List<KeyValuePair<PropertyInfo, object>>();

		public int Count
		{
			[DebuggerStepThrough]
			get { return m_values.Count; }
		}

		public bool Contains(PropertyInfo info)
		{
			return m_values.Exists(value => value.Key == info);
		}

		public IPropertyValue<T> GetProperty<T>(PropertyInfo<T> info)
		{
			return (IPropertyValue<T>)GetValue(info);
		}

		public bool TryGetNotNullProperty<T>(PropertyInfo<T> info, out IPropertyValue<T> value)
		{
			value = GetProperty(info);
			return value != null && value.Value != null;
		}

		public void SetProperty<T>(PropertyInfo<T> info, T value)
		{
			SetValue(info, new PropertyValue<T>(value));
		}

		public void SetProperty<T>(PropertyInfo<T> info, IPropertyValue<T> value)
		{
			SetValue(info, value);
		}

		public void SetProperty(PropertyInfo info, object value)
		{
			SetValue(info, info.CreateValue(value));
		}

		public void RemoveProperty(PropertyInfo info)
		{
			m_values.RemoveAll(value => value.Key == info);
		}

		/// <summary>A copy of the properties with their values: the collection may change while it is read.</summary>
		public IEnumerable<PropertyRecord> GetAllProperties()
		{
			return m_values.Select(value => new PropertyRecord(value.Key, value.Key.GetValue(value.Value))).ToArray();
		}

		/// <summary>The <see cref="IPropertyValue{T}"/> set for the property, or null.</summary>
		internal object GetValue(PropertyInfo info)
		{
			return m_values.FirstOrDefault(value => value.Key == info).Value;
		}

		internal IEnumerable<PropertyInfo> GetInfos()
		{
			return m_values.Select(value => value.Key).ToArray();
		}

		internal void CopyTo(PropertyCollection target)
		{
			foreach (var value in m_values)
				target.SetValue(value.Key, value.Value);
		}

		private void SetValue(PropertyInfo info, object value)
		{
			var position = m_values.FindIndex(item => item.Key == info);
			if (position < 0)
				m_values.Add(new KeyValuePair<PropertyInfo, object>(info, value));
			else
				m_values[position] = new KeyValuePair<PropertyInfo, object>(info, value);
		}
	}
}

namespace Quest.Schema.Common.Interfaces.ObjectProperties.PropertyValues
{
	public interface IPropertyValue<T>
	{
		T Value { get; }
	}

	public sealed class PropertyValue<T> : IPropertyValue<T>
	{
		private readonly T m_value;

		public PropertyValue(T value)
		{
			m_value = value;
		}

		public T Value
		{
			[DebuggerStepThrough]
			get { return m_value; }
		}
	}
}

namespace Quest.Schema.Common.Interfaces.Actions.Records
{
	/// <summary>A property of an action edit and its value.</summary>
	public sealed class PropertyRecord
	{
		private readonly PropertyInfo m_info;
		private readonly object m_value;

		public PropertyRecord(PropertyInfo info, object value)
		{
			m_info = info;
			m_value = value;
		}

		public PropertyInfo Info
		{
			[DebuggerStepThrough]
			get { return m_info; }
		}

		public object Value
		{
			[DebuggerStepThrough]
			get { return m_value; }
		}
	}
}

namespace Quest.Schema.Common.Interfaces.Actions.Contents
{
	/// <summary>What a DDL action works on: its object.</summary>
	public class DDLActionContent
	{
		private SearchLevels<string> m_obj;

		public SearchLevels<string> Obj
		{
			[DebuggerStepThrough]
			get { return m_obj; }
		}

		internal void SetObject(SearchLevels<string> obj)
		{
			m_obj = obj;
		}
	}
}

namespace Quest.Schema.Common.Interfaces.Actions
{
	public enum SavingActionStatuses
	{
		None,
		Default,
		Ignore,
		Saved,
		Error,
		NotSupported
	}

	[Flags]
	public enum ActionConfigurations
	{
		None = 0,
		IgnoreBeginGroup = 1,
		IgnoreEndGroup = 2
	}

	public enum SuspendedSubActions
	{
		None,
		Available
	}

	/// <summary>A kind of action; it makes the action edits of its kind.</summary>
	public sealed class ActionInfo : InfoBase<short, ActionInfo>
	{
		private readonly Func<ActionOwner> m_factory;

		public ActionInfo(short index, InfoDictionaryBase<short, ActionInfo> dictionary, string name, Func<ActionOwner> factory)
			: base(index, dictionary, name)
		{
			m_factory = factory;
		}

		internal ActionOwner CreateEdit(IActionEdit parent)
		{
			var edit = m_factory();
			edit.Initialize(this, parent);
			return edit;
		}
	}

	public interface IModelAction
	{
		ActionInfo Info { get; }
	}

	public abstract class ModelAction : IModelAction
	{
		private ActionInfo m_info;

		public ActionInfo Info
		{
			[DebuggerStepThrough]
			get { return m_info; }
		}

		/// <summary>What the action works on, where it has such a thing.</summary>
		public virtual object Content
		{
			get { return null; }
		}

		internal void SetInfo(ActionInfo info)
		{
			m_info = info;
		}
	}

	public interface IActionEdit : IModelAction
	{
		IActionEdit Parent { get; }

		int TypeIndex { get; }
	}

	/// <summary>Tells whether an owner may hold an action on an object.</summary>
	public sealed class HierarchyDescriptor
	{
		private readonly SearchLevels<string> m_levels;

		internal HierarchyDescriptor(SearchLevels<string> levels)
		{
			m_levels = levels;
		}

		/// <summary>True where the object of <paramref name="descriptor"/> stands beneath this object.</summary>
		public bool AllowAddAction(ActionInfo info, HierarchyDescriptor descriptor)
		{
			if (m_levels == null || descriptor.m_levels == null)
				return false;
			var own = m_levels.ToStrongTyped();
			var other = descriptor.m_levels.ToStrongTyped();
			var shift = own.BeginTreeLevel - other.BeginTreeLevel;
			if (shift < 0 || shift + own.Count >= other.Count)
				return false;
			for (var i = 0; i < own.Count; i++)
			{
				if (!string.Equals(own[i].Index, other[shift + i].Index, StringComparison.OrdinalIgnoreCase) || own[i].TypeIndex != other[shift + i].TypeIndex)
					return false;
			}
			return true;
		}
	}

	/// <summary>An action edit of the tree: it has an owner, and keeps the sub-actions saved on it.</summary>
	public abstract class ActionOwner : ModelAction, IActionEdit
	{
		private IActionEdit m_parent;
		private readonly List<IActionEdit> m_subActions = new List<IActionEdit>();
		private readonly List<IActionEdit> m_suspendedActions = new List<IActionEdit>();
		private SuspendedSubActions m_suspended;
		private ActionConfigurations m_configuration;
		private bool m_beginGroup;
		private bool m_endGroup;

		public IActionEdit Parent
		{
			[DebuggerStepThrough]
			get { return m_parent; }
		}

		public virtual int TypeIndex
		{
			get { return 0; }
		}

		/// <summary>True for the root that holds a script's actions.</summary>
		public virtual bool IsContainer
		{
			get { return false; }
		}

		public IList<IActionEdit> SubActions
		{
			get { return m_subActions.AsReadOnly(); }
		}

		/// <summary>The sub-actions saved while <see cref="SuspendedSubActions.Available"/> was on.</summary>
		public IList<IActionEdit> SuspendedActions
		{
			get { return m_suspendedActions.AsReadOnly(); }
		}

		public int SubActionsCount
		{
			get { return m_subActions.Count; }
		}

		public bool HasSuspendedSubActions
		{
			get { return m_suspendedActions.Count != 0; }
		}

		/// <summary>True where the action begins a group of actions, unless that is ignored.</summary>
		public bool BeginGroup
		{
			get { return m_beginGroup && (m_configuration & ActionConfigurations.IgnoreBeginGroup) == 0; }
			set { m_beginGroup = value; }
		}

		public bool EndGroup
		{
			get { return m_endGroup && (m_configuration & ActionConfigurations.IgnoreEndGroup) == 0; }
			set { m_endGroup = value; }
		}

		/// <summary>Adds the configuration to the action, and to its sub-actions where <paramref name="subActions"/> is true.</summary>
		public void SetConfiguration(ActionConfigurations configuration, bool subActions)
		{
			m_configuration |= configuration;
			if (subActions)
			{
				foreach (ActionOwner action in m_subActions)
					action.SetConfiguration(configuration, true);
			}
		}

		public virtual HierarchyDescriptor GetHierarchyDescriptor()
		{
			return new HierarchyDescriptor(null);
		}

		/// <summary>A new action edit of the kind the info names, owned by this one, on the object given.</summary>
		public IActionEdit CreateActionEdit(ActionInfo info, SearchLevels<string> obj = null)
		{
			var edit = info.CreateEdit(this);
			if (obj != null)
				((DDLActionEdit<DDLActionContent>)edit).SetObject(obj);
			return edit;
		}

		public IActionEdit CreateAction(ActionInfo info)
		{
			return CreateActionEdit(info);
		}

		/// <summary>Appends the action to the sub-actions, or to the suspended ones while they are available.</summary>
		public void SaveAction(IActionEdit action)
		{
			((ActionOwner)action).m_parent = this;
			(m_suspended == SuspendedSubActions.Available ? m_suspendedActions : m_subActions).Add(action);
		}

		public void ChangeSuspendedSubActions(SuspendedSubActions value)
		{
			m_suspended = value;
		}

		internal void Initialize(ActionInfo info, IActionEdit parent)
		{
			SetInfo(info);
			m_parent = parent;
		}
	}

	/// <summary>The root that holds a script's actions.</summary>
	public sealed class ActionContainer : ActionOwner
	{
		public override bool IsContainer
		{
			get { return true; }
		}
	}

	/// <summary>An action on an object of the schema tree.</summary>
	public class DDLActionEdit<TContent> : ActionOwner where TContent : DDLActionContent, new()
	{
		private readonly TContent m_content = new TContent();

		internal DDLActionEdit()
		{
		}

		public override object Content
		{
			[DebuggerStepThrough]
			get { return m_content; }
		}

		public SearchLevels<string> Obj
		{
			get { return m_content.Obj; }
		}

		public override int TypeIndex
		{
			get { return Obj == null ? 0 : Obj.LastLevelTypeIndex; }
		}

		public int ParentTypeIndex
		{
			get { return Parent == null ? 0 : Parent.TypeIndex; }
		}

		public void SetObject(SearchLevels<string> obj)
		{
			m_content.SetObject(obj);
		}

		public SearchLevels<string> GetStrongSearchLevels()
		{
			return Obj.ToStrongTyped();
		}

		public override HierarchyDescriptor GetHierarchyDescriptor()
		{
			return new HierarchyDescriptor(Obj);
		}
	}

	/// <summary>A Create, Alter, Drop or Recompile of an object, with the properties it sets.</summary>
	public sealed class DDLPropActionEdit : DDLActionEdit<DDLActionContent>
	{
		private readonly PropertyCollection m_properties = new PropertyCollection();

		internal DDLPropActionEdit()
		{
		}

		public PropertyCollection Properties
		{
			[DebuggerStepThrough]
			get { return m_properties; }
		}

		/// <summary>The same action with a copy of its object and properties, owned by <paramref name="parent"/>.</summary>
		public DDLPropActionEdit Clone(IActionEdit parent)
		{
			var clone = (DDLPropActionEdit)Info.CreateEdit(parent);
			clone.SetObject(Obj.Clone());
			m_properties.CopyTo(clone.m_properties);
			return clone;
		}
	}
}

namespace Quest.Schema.Common.Interfaces.Base.Exec.Default
{
	/// <summary>Gives the setter of a declared object's value by its index.</summary>
	public interface ISetGeneratorFiller<TDvsr, TIndex, TValue> : Quest.Schema.Common.Base.ISetGeneratorFiller<TIndex, Quest.Schema.Common.Base.ISetter<TDvsr, TValue>>
	{
	}
}
