/*
 * Declares no properties for drop actions: both methods take the same arguments as their Alter and
 * Create counterparts and return without calling the generator.
 */
using Quest.Schema.MSSQL.Interfaces;
using Quest.Schema.MSSQL.Interfaces.Divisors;
using Quest.Schema.Common.Types.Interfaces.Properties.Common.Generators;
using Quest.Schema.MSSQL.Interfaces.Enums;
using Quest.Schema.Common.Interfaces.ObjectProperties;


namespace Quest.Schema.MSSQL.ActionConverter.Declarations
{
	static public partial class PropertyDeclarations
	{
		static public class Drop
		{
			#region Methods
				/// <summary>
				/// The empty body leaves the generator unchanged for every object type.
				/// </summary>
				static public void FillMainTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, IPropertyTypeSetGenerator<TDvsr> generator)
				{
				}

				static public void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, IPropertyTypeSetGeneratorWithItemTypes<TDvsr> generator)
				{
				}
			#endregion
		}
	}
}
