/*
 * Builds concrete SPParameter objects for a given set of divisors from settings that can depend on
 * conditions. A default value, an output flag and a value-handling function are each stored
 * through their own explicit ISetter interface in a separate collection, either unconditionally or
 * under a Condition. When the base creates a concrete object, CustomInitialize takes the first
 * entry of each collection that matches the divisors and copies it onto the SPParameter. The
 * non-generic ICommonObjectBase members forward to the generic base.
 */
using System.Diagnostics;
using Quest.Schema.Common.Base;
using Quest.Schema.Common.Interfaces.Declarations;
using Quest.Schema.Common.Interfaces.Declarations.Base;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Concrete;

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Common
{
	/// <summary>
	/// Класс-обертка управляет созданием записи кеша определения параметра хранимой процедуры.
	/// </summary>
	/// <typeparam name="TDvsr">Класс условий применимости.</typeparam>
	/// <typeparam name="T">Тип значения параметра.</typeparam>
	public sealed class CommonParameter<TDvsr, T> : CommonObjectBase<TDvsr, SPParameterInfo<T>, SPParameter<T>, NullContext>,
	                                                ICommonParameter<TDvsr>,
	                                                ICommonObjectBase<TDvsr, SPParameterInfo, ISPParameter, NullContext>,
	                                                ISetter<TDvsr, DefaultValue<T>>,
	                                                ISetter<TDvsr, bool>,
	                                                ISetter<TDvsr, System.Func<T, ParameterList, string>>
	{
		/// <summary>
		/// One collection per setting, so each setting can vary independently with the conditions.
		/// </summary>
		private readonly CommonContentCollection<TDvsr, DefaultValue<T>> m_defaultValue;
		private readonly CommonContentCollection<TDvsr, bool> m_output;
		private readonly CommonContentCollection<TDvsr, System.Func<T, ParameterList, string>> m_valueHandling;

		/// <summary>Конструктор класса.</summary>
		public CommonParameter()
		{
			m_defaultValue = new CommonContentCollection<TDvsr, DefaultValue<T>>( this, true );
			m_output = new CommonContentCollection<TDvsr, bool>( this, true );
			m_valueHandling = new CommonContentCollection<TDvsr, System.Func<T, ParameterList, string>>( this, true );
		}

		/// <summary>
		/// Each setting has two overloads: one adds an entry with no condition, the other adds it
		/// under a Condition. The add order is kept in the collection that
		/// GetFirstConcreteForDivisor later searches.
		/// </summary>
		void ISetter<TDvsr, DefaultValue<T>>.SetValue(DefaultValue<T> value)
		{
			m_defaultValue.Add( value );
		}

		void ISetter<TDvsr, DefaultValue<T>>.SetValue(Condition<TDvsr> condition, DefaultValue<T> value)
		{
			m_defaultValue.Add( condition, value );
		}

		void ISetter<TDvsr, bool>.SetValue(bool value)
		{
			m_output.Add( value );
		}

		void ISetter<TDvsr, bool>.SetValue(Condition<TDvsr> condition, bool value)
		{
			m_output.Add( condition, value );
		}

		void ISetter<TDvsr, System.Func<T, ParameterList, string>>.SetValue(System.Func<T, ParameterList, string> value)
		{
			m_valueHandling.Add( value );
		}

		void ISetter<TDvsr, System.Func<T, ParameterList, string>>.SetValue(Condition<TDvsr> condition,
		                                                                    System.Func<T, ParameterList, string> value)
		{
			m_valueHandling.Add( condition, value );
		}

		protected override void CustomInitialize( SPParameter<T> concreteObj, NullContext context, params TDvsr[] divisors )
		{
			// Value handling is required: if no entry matches the divisors, an
			// ApplicationException names the parameter. The default value and the output flag have
			// no such check.
			var vh = m_valueHandling.GetFirstConcreteForDivisor( divisors );
			if( ReferenceEquals( vh ,null) )
				throw new System.ApplicationException( string.Format( "Handling for parameter {0} is empty", Index.Name ) );
			concreteObj.SetValueHandling( vh );

			// An unmatched default is stored as returned, so HasDefaultValue on the concrete
			// object is false when it is null.
			concreteObj.SetDefaultValue( m_defaultValue.GetFirstConcreteForDivisor( divisors ) );
			concreteObj.SetOutput( m_output.GetFirstConcreteForDivisor( divisors ) );
		}

		SPParameterInfo ICommonObjectBase<TDvsr, SPParameterInfo, ISPParameter, NullContext>.Index
		{
			[DebuggerStepThrough]
			get { return base.Index; }
		}

		/// <summary>
		/// Forwards to the generic base, so callers through the non-generic interface get the same
		/// object as through the typed one.
		/// </summary>
		ISPParameter ICommonObjectBase<TDvsr, SPParameterInfo, ISPParameter, NullContext>.GetConcreteObject( NullContext context, TDvsr[] divisors )
		{
			return base.GetConcreteObject( context, divisors );
		}

		void ICommonObjectBase<TDvsr, SPParameterInfo, ISPParameter, NullContext>.Initialize( Condition<TDvsr> condition, SPParameterInfo index )
		{
			// The cast throws InvalidCastException if the index belongs to a parameter of another
			// value type.
			base.Initialize( condition, (SPParameterInfo<T>) index );
		}
	}
}
