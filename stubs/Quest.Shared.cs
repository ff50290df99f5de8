// Stand-in for the maker's library Quest.Shared (no registry serves it): global services, info
// dictionaries, memorizing holders, null collections, value decorators and the SQL Server name and
// type helpers, with the members the action converter and its host call.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;

namespace Quest.Shared
{
	public enum ProviderPlatforms
	{
		MSSQL
	}

	/// <summary>Holds one service of each type for each provider platform.</summary>
	public static class GlobalServices
	{
		private static readonly ConcurrentDictionary<Tuple<Type, ProviderPlatforms>, object> ms_services =
			new ConcurrentDictionary<Tuple<Type, ProviderPlatforms>, object>();

		public static T Get<T>(ProviderPlatforms platform) where T : class, new()
		{
			return (T)ms_services.GetOrAdd(Tuple.Create(typeof(T), platform), key => new T());
		}
	}
}

namespace Quest.Shared.Dictionary
{
	/// <summary>A named, indexed entry of an info dictionary; infos order by their index.</summary>
	public abstract class InfoBase<TIndex, TInfo> : IComparable<TInfo> where TInfo : InfoBase<TIndex, TInfo>
	{
		private readonly TIndex m_index;
		private readonly string m_name;

		protected InfoBase(TIndex index, InfoDictionaryBase<TIndex, TInfo> dictionary, string name)
		{
			m_index = index;
			m_name = name;
			dictionary.Add((TInfo)this);
		}

		public TIndex Index
		{
			[DebuggerStepThrough]
			get { return m_index; }
		}

		public string Name
		{
			[DebuggerStepThrough]
			get { return m_name; }
		}

		public int CompareTo(TInfo other)
		{
			return Comparer<TIndex>.Default.Compare(m_index, other.m_index);
		}

		public override string ToString()
		{
			return m_name;
		}
	}

	/// <summary>The infos of one kind, found by their name.</summary>
	public class InfoDictionaryBase<TIndex, TInfo> where TInfo : InfoBase<TIndex, TInfo>
	{
		private readonly Dictionary<string, TInfo> m_infos = new Dictionary<string, TInfo>(StringComparer.OrdinalIgnoreCase);

		public InfoDictionaryBase(string name)
		{
		}

		public int Count
		{
			[DebuggerStepThrough]
			get { return m_infos.Count; }
		}

		public bool TryGetInfo(string name, out TInfo info)
		{
			return m_infos.TryGetValue(name, out info);
		}

		internal void Add(TInfo info)
		{
			m_infos.Add(info.Name, info);
		}
	}
}

namespace Quest.Shared.Memorizing
{
	/// <summary>Makes its value on first use, once, whatever the thread.</summary>
	public sealed class ThreadSafeObjectHolder<T>
	{
		private readonly Lazy<T> m_value;

		public ThreadSafeObjectHolder(Func<T> factory)
		{
			m_value = new Lazy<T>(factory, true);
		}

		public T Value
		{
			[DebuggerStepThrough]
			get { return m_value.Value; }
		}
	}

	/// <summary>Makes the value of each key once and keeps it.</summary>
	public sealed class ObjectCache<TKey, TValue>
	{
		private readonly ConcurrentDictionary<TKey, TValue> m_values = new ConcurrentDictionary<TKey, TValue>();
		private readonly Func<TKey, TValue> m_factory;

		public ObjectCache(Func<TKey, TValue> factory)
		{
			m_factory = factory;
		}

		public TValue GetValue(TKey key)
		{
			return m_values.GetOrAdd(key, m_factory);
		}
	}
}

namespace Quest.Shared.Collections
{
	public static class NullList<T>
	{
		public static readonly IList<T> Instance = new ReadOnlyCollection<T>(new T[0]);
	}

	public static class NullDictionary<TKey, TValue>
	{
		public static readonly IDictionary<TKey, TValue> Instance = new ReadOnlyDictionary<TKey, TValue>(new Dictionary<TKey, TValue>());
	}
}

namespace Quest.Shared.Decorators.Values
{
	/// <summary>Wraps a value; <see cref="GetCached"/> hands out one wrapper per value.</summary>
	public sealed class ValueDecorator<T>
	{
		private static readonly ConcurrentDictionary<T, ValueDecorator<T>> ms_cache = new ConcurrentDictionary<T, ValueDecorator<T>>();
		private readonly T m_value;

		public ValueDecorator(T value)
		{
			m_value = value;
		}

		public T Value
		{
			[DebuggerStepThrough]
			get { return m_value; }
		}

		public static ValueDecorator<T> GetCached(T value)
		{
			return value == null ? new ValueDecorator<T>(value) : ms_cache.GetOrAdd(value, v => new ValueDecorator<T>(v));
		}
	}
}

namespace Quest.Shared.Utils.StringHelper
{
	public static class HexProcessor
	{
		public static string ToHex(byte[] value, bool addPrefix)
		{
			return (addPrefix ? "0x" : string.Empty) + Convert.ToHexString(value);
		}
	}
}

namespace Quest.Shared.MSSQL.Helper
{
	public static class BitWorker
	{
		public static bool ContainsBitMask(int value, int mask)
		{
			return (value & mask) == mask;
		}

		public static bool ContainsBitMask(int value, int[] masks)
		{
			return masks.Any(mask => ContainsBitMask(value, mask));
		}
	}

	public static class SQLServerHelper
	{
		public static class BrackedName
		{
			/// <summary>Joins the names as [a].[b], doubling a closing bracket inside a name.</summary>
			public static string GetMultiName(IEnumerable<string> names)
			{
				return string.Join(".", names.Select(name => "[" + name.Replace("]", "]]") + "]"));
			}
		}

		public static class Types
		{
			public sealed class Descriptor
			{
				private readonly string m_scriptName;
				private readonly bool m_hasLength;
				private readonly bool m_hasPrecision;
				private readonly bool m_hasScale;

				internal Descriptor(string scriptName, bool hasLength, bool hasPrecision, bool hasScale)
				{
					m_scriptName = scriptName;
					m_hasLength = hasLength;
					m_hasPrecision = hasPrecision;
					m_hasScale = hasScale;
				}

				public string ScriptName
				{
					[DebuggerStepThrough]
					get { return m_scriptName; }
				}

				public bool HasLength
				{
					[DebuggerStepThrough]
					get { return m_hasLength; }
				}

				public bool HasPrecision
				{
					[DebuggerStepThrough]
					get { return m_hasPrecision; }
				}

				public bool HasScale
				{
					[DebuggerStepThrough]
					get { return m_hasScale; }
				}
			}

			/// <summary>The system types an alias type can be based on.</summary>
			public static class Descriptors
			{
				private static readonly Dictionary<string, Descriptor> ms_descriptors = new Dictionary<string, Descriptor>(StringComparer.OrdinalIgnoreCase);

				static Descriptors()
				{
					foreach (var name in new[] { "bigint", "int", "smallint", "tinyint", "bit", "money", "smallmoney", "real", "datetime", "smalldatetime", "date", "uniqueidentifier", "text", "ntext", "image", "sql_variant", "xml", "timestamp", "sysname" })
						ms_descriptors.Add(name, new Descriptor(name, false, false, false));
					foreach (var name in new[] { "char", "varchar", "nchar", "nvarchar", "binary", "varbinary" })
						ms_descriptors.Add(name, new Descriptor(name, true, false, false));
					foreach (var name in new[] { "decimal", "numeric" })
						ms_descriptors.Add(name, new Descriptor(name, false, true, true));
					ms_descriptors.Add("float", new Descriptor("float", false, true, false));
				}

				public static Descriptor GetDescriptor(string nativeType)
				{
					Descriptor descriptor;
					if (!ms_descriptors.TryGetValue(nativeType, out descriptor))
						throw new ArgumentException("Unknown system type " + nativeType, "nativeType");
					return descriptor;
				}
			}
		}
	}
}
