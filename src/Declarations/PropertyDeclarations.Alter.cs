/*
 * Registers, for alter actions, which object properties apply to which object types and under
 * which condition. Both methods fetch a setter for an object type from the generator and add
 * property entries to it. Each entry is paired with a condition read from the conditions object.
 * The local setter variable is reused, so every AddProperty goes to the setter fetched most
 * recently above it. FillItemTypes works the same way but passes a number with each entry and
 * needs the generator variant with item types. Neither method returns anything; everything
 * declared goes into the generator.
 */
using Quest.Schema.MSSQL.Interfaces;
using Quest.Schema.MSSQL.Interfaces.Divisors;
using Quest.Schema.Common.Types.Interfaces.Properties.Common.Generators;
using ObjType = Quest.Schema.MSSQL.Interfaces.ObjType;
using Quest.Schema.MSSQL.Interfaces.Enums;
using ObjProperty = Quest.Schema.MSSQL.Interfaces.ObjProperty;
using Quest.Schema.Common.Interfaces.ObjectProperties;


namespace Quest.Schema.MSSQL.ActionConverter.Declarations
{
	static public partial class PropertyDeclarations
	{
		/// <summary>
		/// Holds no state of its own: all it declares goes into the generator passed to each
		/// method, and the conditions come from the caller.
		/// </summary>
		static public class Alter
		{
			#region Methods
				/// <summary>
				/// Walks a fixed list of object types in the order written, fetching each type's
				/// setter and adding its properties before moving on to the next type. Each
				/// condition is read from conditions at the moment of its call, so the values
				/// present then are the ones registered. Types not listed here get nothing from
				/// this method.
				/// </summary>
				static public void FillMainTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, IPropertyTypeSetGenerator<TDvsr> generator)
				{
					var propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Assembly);
						
						// Assembly ties AuthorizationPrincipal to All.More9, while Aggregate below
						// ties the same property to ExceptAzure.More9, so one property can carry a
						// different condition per type.
						propertyContainer.AddProperty(conditions.All.More9, ObjProperty.Infos.AuthorizationPrincipal);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Aggregate);
						
						propertyContainer.AddProperty(conditions.ExceptAzure.More9, ObjProperty.Infos.AuthorizationPrincipal);

					// Column gets three entries under one condition; moving an AddProperty above
					// its GetMainTypeSetter call would attach it to the previous type's setter
					// instead.
					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Column);
						
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.Default);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.Name);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.Rule);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Constraint);
						
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.Name);

					// DDLTrigger's AnsiNulls and QuotedIdentifier are main-type entries here,
					// without a number, whereas Create declares them in its FillItemTypes with
					// 128.
					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.DDLTrigger);
						
						propertyContainer.AddProperty(conditions.All.More9, ObjProperty.Infos.AnsiNulls);
						propertyContainer.AddProperty(conditions.All.More9, ObjProperty.Infos.QuotedIdentifier);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.FullTextCatalog);
						
						propertyContainer.AddProperty(conditions.All.More9, ObjProperty.Infos.AuthorizationPrincipal);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.FullTextStopList);
						
						propertyContainer.AddProperty(conditions.ExceptAzure.More10, ObjProperty.Infos.AuthorizationPrincipal);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Function);
						
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.AuthorizationPrincipal);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Index);
						
						// Index uses All.Only8 for these entries, while Key below uses
						// ExceptAzure.More8 for three of the same properties; Create uses
						// ExceptAzure.More8 for Index and All.More8 for Key.
						propertyContainer.AddProperty(conditions.All.Only8, ObjProperty.Infos.AllowPageLocks);
						propertyContainer.AddProperty(conditions.All.Only8, ObjProperty.Infos.AllowRowLocks);
						propertyContainer.AddProperty(conditions.All.Only8, ObjProperty.Infos.PagesCount);
						propertyContainer.AddProperty(conditions.All.Only8, ObjProperty.Infos.RowsCount);
						propertyContainer.AddProperty(conditions.All.Only8, ObjProperty.Infos.StatsStream);
						
					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Key);
						
						propertyContainer.AddProperty(conditions.ExceptAzure.More8, ObjProperty.Infos.PagesCount);
						propertyContainer.AddProperty(conditions.ExceptAzure.More8, ObjProperty.Infos.RowsCount);
						propertyContainer.AddProperty(conditions.ExceptAzure.More8, ObjProperty.Infos.StatsStream);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Procedure);
						
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.AuthorizationPrincipal);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Role);
						
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.AuthorizationPrincipal);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Schema);
						
						propertyContainer.AddProperty(conditions.All.More9, ObjProperty.Infos.AuthorizationPrincipal);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Synonym);
						
						propertyContainer.AddProperty(conditions.All.More9, ObjProperty.Infos.AuthorizationPrincipal);

					// Table has the longest list, twelve properties, all under All.More8; Create
					// registers the same set except Name.
					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Table);
						
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.AnsiNulls);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.AuthorizationPrincipal);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.HasVarDecimalStorageFormat);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.LargeValueTypesOutOfRow);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.LockEscalation);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.LockOnBulkLoad);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.Name);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.PagesCount);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.RowsCount);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.StatsStream);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.TextInRowLimit);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Type);
						
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.AuthorizationPrincipal);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.Default);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.Rule);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.User);
						
						// User is the only type here whose entry uses ExceptAzure.Only8.
						propertyContainer.AddProperty(conditions.ExceptAzure.Only8, ObjProperty.Infos.Login);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.View);
						
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.AnsiNulls);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.AuthorizationPrincipal);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.XmlSchemaCollection);
						
						propertyContainer.AddProperty(conditions.ExceptAzure.More9, ObjProperty.Infos.AuthorizationPrincipal);
					
					// FederationDistribution is the only entry in this method tied to the SQLAzure
					// group, under More11.
					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.FederationDistribution);
						
						propertyContainer.AddProperty(conditions.SQLAzure.More11, ObjProperty.Infos.BoundaryValues);
				}

				/// <summary>
				/// Same pattern as FillMainTypes, but each AddProperty also passes a number, so one
				/// type can hold the same property more than once under different numbers. Only
				/// DMLTrigger, Function and Procedure are declared here, all under All.More8.
				/// </summary>
				static public void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, IPropertyTypeSetGeneratorWithItemTypes<TDvsr> generator)
				{
					var propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.DMLTrigger);
						
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.AnsiNulls, 128);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, 128);
					
					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Function);
						
						// Function registers AnsiNulls and QuotedIdentifier twice, with 133 and
						// then with 131; Procedure below lists the same four entries with 131
						// first.
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.AnsiNulls, 133);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, 133);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.AnsiNulls, 131);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, 131);

					propertyContainer = generator.GetMainTypeSetter(ObjType.Infos.Procedure);
						
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.AnsiNulls, 131);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, 131);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.AnsiNulls, 133);
						propertyContainer.AddProperty(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, 133);
				}
			#endregion
		}
	}
}
