using System;
using System.Diagnostics;

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Concrete
{
	/// <summary>
	/// Значение по умолчанию.
	/// </summary>
	public sealed class DefaultValue<T>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T m_value;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string m_printValue;

		/// <summary>
		/// Конструктор класса.
		/// </summary>
		/// <param name="value">Значение по умолчанию для расчетов.</param>
		/// <param name="printValue">Значение для автоматического документатора..</param>
		public DefaultValue(T value, string printValue)
		{
			// Printable text is required for every default, even when Value is null. Empty text is
			// rejected the same way as null.
			if( string.IsNullOrEmpty( printValue ) )
				throw new ArgumentNullException( "printValue" );

			m_value = value;
			m_printValue = printValue;
		}

		public T Value
		{
			[DebuggerStepThrough]
			get { return m_value; }
		}

		public string PrintValue
		{
			[DebuggerStepThrough]
			get { return m_printValue; }
		}
	}
}
