using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Concrete
{
	/// <summary>
	/// Запись кеша определения параметра хранимой процедуры, независимо от типа значения.
	/// </summary>
	public interface ISPParameter
	{
		/// <summary>
		/// Procedure keys its Parameters dictionary by Info, so Info must be distinct within one
		/// procedure.
		/// </summary>
		SPParameterInfo Info { get; }

		string DefaultPrintValue { get; }

		bool Output { get; }

		ParameterListItem FakeItem { get; }
	}
}
