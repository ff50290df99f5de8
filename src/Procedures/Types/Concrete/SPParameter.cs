/*
 * Holds one stored-procedure parameter's settings for one divisor: a default value, an output flag
 * and a value-handling function. CommonParameter sets these through internal setters after
 * construction. Callers use IsDefaultValue to compare a value with the default and Handling to
 * turn a value into text, with the parameter list passed along. FakeItem returns a
 * ParameterListItem<T> for this parameter, held in a thread-safe holder.
 */
using System;
using System.Diagnostics;
using Quest.Schema.Common.Base;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
using Quest.Shared.Memorizing;

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Concrete
{
	/// <summary>
	/// Класс представляет запись кеша определения параметра хранимой процедуры.
	/// </summary>
	/// <typeparam name="T">Тип значения параметра.</typeparam>
	public class SPParameter<T> : ConcreteObjectBase<SPParameterInfo<T>>, ISPParameter, IConcreteObjectBase<SPParameterInfo>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DefaultValue<T> m_defaultValue;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_output;

		private Func<T, ParameterList, string> m_valueHandling;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly ThreadSafeObjectHolder<ParameterListItem> m_fakeItem;

		/// <summary>Конструктор класса.</summary>
		public SPParameter()
		{
			// The holder is given a factory that creates a ParameterListItem<T> for this
			// parameter; FakeItem returns its Value.
			m_fakeItem = new ThreadSafeObjectHolder<ParameterListItem>(() => new ParameterListItem<T>(this));
		}

		public DefaultValue<T> DefaultValue
		{
			[DebuggerStepThrough]
			get { return m_defaultValue; }
		}

		SPParameterInfo ISPParameter.Info
		{
			[DebuggerStepThrough]
			get { return Index; }
		}

		public bool HasDefaultValue
		{
			[DebuggerStepThrough]
			get { return !ReferenceEquals(m_defaultValue, null); }
		}

		public bool Output
		{
			[DebuggerStepThrough]
			get { return m_output; }
		}

		public ParameterListItem FakeItem
		{
			get { return m_fakeItem.Value; }
		}

		/// <summary>
		/// Reads the default without a null check, so check HasDefaultValue first; without a
		/// default this throws NullReferenceException.
		/// </summary>
		public string DefaultPrintValue
		{
			[DebuggerStepThrough]
			get { return m_defaultValue.PrintValue; }
		}

		internal void SetDefaultValue(DefaultValue<T> value)
		{
			m_defaultValue = value;
		}

		internal void SetOutput(bool value)
		{
			m_output = value;
		}

		internal void SetValueHandling(Func<T, ParameterList, string> value)
		{
			m_valueHandling = value;
		}

		/// <summary>Проверяем, передано ли значение по умолчанию.</summary>
		/// <param name="value">Проверяемое значение.</param>
		/// <returns>true, если передано значение по умолчанию.</returns>
		public bool IsDefaultValue(T value)
		{
			// Returns false when there is no default. It returns true for the same reference,
			// which includes both being null, or otherwise when Equals holds on a non-null
			// default. Example: default 0 and value 0 box to different objects, but Equals gives
			// true; default null and value "x" give false.
			return HasDefaultValue && (ReferenceEquals(DefaultValue.Value, value)
			                           || !ReferenceEquals(DefaultValue.Value, null) && DefaultValue.Value.Equals(value));
		}

		public string Handling(T value, ParameterList list)
		{
			// Calls the function set by SetValueHandling; CustomInitialize in CommonParameter
			// refuses to build a parameter without one.
			return m_valueHandling(value, list);
		}

		#region Implementation of IConcreteObjectBase<SPParameterInfo>

		/// <summary>
		/// Casts to the typed info and reuses the typed Initialize; an info for another value type
		/// throws InvalidCastException.
		/// </summary>
		void IConcreteObjectBase<SPParameterInfo>.Initialize( SPParameterInfo index )
		{
			((IConcreteObjectBase<SPParameterInfo<T>>) this).Initialize((SPParameterInfo<T>) index);
		}

		#endregion

	}
}
