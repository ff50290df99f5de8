/*
 * Records which schema object types the Drop, Alter and Create actions handle, and under which
 * condition each one applies, by filling generator objects supplied by the caller. Each nested
 * class works in two steps. FillCommonMainTypes adds every main type with its condition to an
 * ICommonObjectContainer. FillCommonItemTypes looks each of those types up through GetMainType and
 * attaches item types to it, some tagged with an extra type info. Within each class, both methods
 * name the same types in the same order with the same condition per type. The methods keep no
 * state of their own, so every result builds up in the generator that is passed in.
 */
using System;

using Quest.Schema.Common.Interfaces.Types;
using Quest.Schema.Common.Base;
using Quest.Schema.Common.Interfaces.Declarations;
using Quest.Schema.Common.Types.Interfaces.Types;

using Quest.Schema.MSSQL.Interfaces;
using Quest.Schema.MSSQL.Interfaces.Divisors;

namespace Quest.Schema.MSSQL.ActionConverter.Declarations
{
	/// <summary>
	/// Groups the three action sets as nested static classes with no fields. Calling a method twice
	/// with the same generator makes the same AddCommonObject or AddItemType calls again, and the
	/// generator decides what repeats do.
	/// </summary>
	public static class TypeDeclarations
	{
		public static class Drop
		{
			/// <summary>
			/// Adds twelve main types. Nine use conditions.ExceptAzure.Only8, ExtendedProperty and
			/// RoleMember use All.More8, and DatabasePrincipalAlias uses All.Only8To9.
			/// </summary>
			public static void FillCommonMainTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ICommonObjectContainer<TDvsr, TypeInfo> generator)
			{
				// The condition is the first argument and the type info the second. A null
				// conditions argument throws NullReferenceException here while the arguments are
				// evaluated, so nothing is added. No later failure undoes the entries that were
				// already added.
				generator.AddCommonObject(conditions.ExceptAzure.Only8, ObjType.Infos.ApplicationRole);
				generator.AddCommonObject(conditions.All.Only8To9, ObjType.Infos.DatabasePrincipalAlias);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.ExtendedProperty);
				generator.AddCommonObject(conditions.ExceptAzure.Only8, ObjType.Infos.FullTextCatalog);
				generator.AddCommonObject(conditions.ExceptAzure.Only8, ObjType.Infos.FullTextIndex);
				generator.AddCommonObject(conditions.ExceptAzure.Only8, ObjType.Infos.FullTextIndexColumn);
				generator.AddCommonObject(conditions.ExceptAzure.Only8, ObjType.Infos.Login);
				generator.AddCommonObject(conditions.ExceptAzure.Only8, ObjType.Infos.Role);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.RoleMember);
				generator.AddCommonObject(conditions.ExceptAzure.Only8, ObjType.Infos.ServerPrincipal);
				generator.AddCommonObject(conditions.ExceptAzure.Only8, ObjType.Infos.Type);
				generator.AddCommonObject(conditions.ExceptAzure.Only8, ObjType.Infos.User);
			}

			/// <summary>
			/// Mirrors FillCommonMainTypes: each GetMainType call names a type registered there and
			/// passes that type's own condition to AddItemType. If a condition changes in one
			/// method, change it in the other as well, or the two lists stop matching.
			/// </summary>
			public static void FillCommonItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
			{
				generator.GetMainType(ObjType.Infos.ApplicationRole)
					.AddItemType(conditions.ExceptAzure.Only8);
				generator.GetMainType(ObjType.Infos.DatabasePrincipalAlias)
					.AddItemType(conditions.All.Only8To9);
				generator.GetMainType(ObjType.Infos.ExtendedProperty)
					.AddItemType(conditions.All.More8);
				generator.GetMainType(ObjType.Infos.FullTextCatalog)
					.AddItemType(conditions.ExceptAzure.Only8);
				generator.GetMainType(ObjType.Infos.FullTextIndex)
					.AddItemType(conditions.ExceptAzure.Only8);
				generator.GetMainType(ObjType.Infos.FullTextIndexColumn)
					.AddItemType(conditions.ExceptAzure.Only8);
				generator.GetMainType(ObjType.Infos.Login)
					.AddItemType(conditions.ExceptAzure.Only8);
				generator.GetMainType(ObjType.Infos.Role)
					.AddItemType(conditions.ExceptAzure.Only8);
				generator.GetMainType(ObjType.Infos.RoleMember)
					.AddItemType(conditions.All.More8);
				// ServerPrincipal is the only Drop type with more than one item. It chains two
				// AddItemType calls, one for each DropObjectType info, while Login and Role are
				// also registered above as main types of their own.
				generator.GetMainType(ObjType.Infos.ServerPrincipal)
					.AddItemType(conditions.ExceptAzure.Only8, DropObjectType.Infos.Login)
					.AddItemType(conditions.ExceptAzure.Only8, DropObjectType.Infos.Role);
				generator.GetMainType(ObjType.Infos.Type)
					.AddItemType(conditions.ExceptAzure.Only8);
				generator.GetMainType(ObjType.Infos.User)
					.AddItemType(conditions.ExceptAzure.Only8);
			}
		}

		/// <summary>
		/// Covers more types than Drop and is the first set that uses the SQLAzure condition group.
		/// </summary>
		public static class Alter
		{
			/// <summary>
			/// Adds 24 main types. A type can carry a different condition here than in the other
			/// sets: FullTextCatalog is All.More9 here but ExceptAzure.Only8 in both Drop and
			/// Create.
			/// </summary>
			public static void FillCommonMainTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ICommonObjectContainer<TDvsr, TypeInfo> generator)
			{
				generator.AddCommonObject(conditions.All.More9, ObjType.Infos.Assembly);
				generator.AddCommonObject(conditions.ExceptAzure.More9, ObjType.Infos.Aggregate);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.Column);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.Constraint);
				generator.AddCommonObject(conditions.All.More9, ObjType.Infos.DDLTrigger);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.DMLTrigger);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.ExtendedProperty);
				generator.AddCommonObject(conditions.ExceptAzure.More8, ObjType.Infos.FileGroup);
				generator.AddCommonObject(conditions.All.More9, ObjType.Infos.FullTextCatalog);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.FullTextIndex);
				generator.AddCommonObject(conditions.ExceptAzure.More10, ObjType.Infos.FullTextStopList);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.Function);
				// Index uses All.Only8 here, while Create registers Index under ExceptAzure.More8.
				generator.AddCommonObject(conditions.All.Only8, ObjType.Infos.Index);
				generator.AddCommonObject(conditions.ExceptAzure.More8, ObjType.Infos.Key);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.Procedure);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.Role);
				generator.AddCommonObject(conditions.All.More9, ObjType.Infos.Schema);
				generator.AddCommonObject(conditions.All.More9, ObjType.Infos.Synonym);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.Table);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.Type);
				generator.AddCommonObject(conditions.ExceptAzure.Only8, ObjType.Infos.User);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.View);
				generator.AddCommonObject(conditions.ExceptAzure.More9, ObjType.Infos.XmlSchemaCollection);
				// FederationDistribution is the only type in the file that uses the SQLAzure
				// group. It appears in Alter and Create but not in Drop.
				generator.AddCommonObject(conditions.SQLAzure.More11, ObjType.Infos.FederationDistribution);
			}

			/// <summary>
			/// A call of the form AddItemType(condition) adds one plain entry. A type with several
			/// infos chains one call per info, and each call is made on whatever the previous
			/// AddItemType returned.
			/// </summary>
			public static void FillCommonItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
			{
				generator.GetMainType(ObjType.Infos.Assembly)
					.AddItemType(conditions.All.More9);
				generator.GetMainType(ObjType.Infos.Aggregate)
					.AddItemType(conditions.ExceptAzure.More9);
				// Column gets two entries. One is tagged with DefaultConstraint, taken from
				// AlterContainedObjectType.SubInfos rather than an Infos member, and the other is
				// plain with no info.
				generator.GetMainType(ObjType.Infos.Column)
					.AddItemType(conditions.All.More8, AlterContainedObjectType.SubInfos.DefaultConstraint)
					.AddItemType(conditions.All.More8);
				generator.GetMainType(ObjType.Infos.Constraint)
					.AddItemType(conditions.All.More8);
				// Both trigger kinds add a Trigger info from AlterAddType and another from
				// AlterItemType. These are separate classes, so the two calls are not repeats.
				// DDLTrigger uses All.More9 and DMLTrigger uses All.More8, each matching its main
				// condition.
				generator.GetMainType(ObjType.Infos.DDLTrigger)
					.AddItemType(conditions.All.More9, AlterAddType.Infos.Trigger)
					.AddItemType(conditions.All.More9, AlterItemType.Infos.Trigger);
				generator.GetMainType(ObjType.Infos.DMLTrigger)
					.AddItemType(conditions.All.More8, AlterAddType.Infos.Trigger)
					.AddItemType(conditions.All.More8, AlterItemType.Infos.Trigger);
				generator.GetMainType(ObjType.Infos.ExtendedProperty)
					.AddItemType(conditions.All.More8);
				generator.GetMainType(ObjType.Infos.FileGroup)
					.AddItemType(conditions.ExceptAzure.More8);
				generator.GetMainType(ObjType.Infos.FullTextCatalog)
					.AddItemType(conditions.All.More9);
				generator.GetMainType(ObjType.Infos.FullTextIndex)
					.AddItemType(conditions.All.More8);
				// The item info here is AlterObjectType.Infos.FullTextStopList, not a plain entry,
				// under the same ExceptAzure.More10 condition as the main type.
				generator.GetMainType(ObjType.Infos.FullTextStopList)
					.AddItemType(conditions.ExceptAzure.More10, AlterObjectType.Infos.FullTextStopList);
				// Function chains four AlterAddType infos. Procedure below takes three of them,
				// without Permission and in a different order.
				generator.GetMainType(ObjType.Infos.Function)
					.AddItemType(conditions.All.More8, AlterAddType.Infos.Permission)
					.AddItemType(conditions.All.More8, AlterAddType.Infos.Constraint)
					.AddItemType(conditions.All.More8, AlterAddType.Infos.Statistic)
					.AddItemType(conditions.All.More8, AlterAddType.Infos.Index);
				generator.GetMainType(ObjType.Infos.Index)
					.AddItemType(conditions.All.Only8);
				generator.GetMainType(ObjType.Infos.Key)
					.AddItemType(conditions.ExceptAzure.More8);
				generator.GetMainType(ObjType.Infos.Procedure)
					.AddItemType(conditions.All.More8, AlterAddType.Infos.Statistic)
					.AddItemType(conditions.All.More8, AlterAddType.Infos.Index)
					.AddItemType(conditions.All.More8, AlterAddType.Infos.Constraint);
				generator.GetMainType(ObjType.Infos.Role)
					.AddItemType(conditions.All.More8);
				generator.GetMainType(ObjType.Infos.Schema)
					.AddItemType(conditions.All.More9);
				generator.GetMainType(ObjType.Infos.Synonym)
					.AddItemType(conditions.All.More9);
				generator.GetMainType(ObjType.Infos.Table)
					.AddItemType(conditions.All.More8);
				generator.GetMainType(ObjType.Infos.Type)
					.AddItemType(conditions.All.More8);
				generator.GetMainType(ObjType.Infos.User)
					.AddItemType(conditions.ExceptAzure.Only8);
				generator.GetMainType(ObjType.Infos.View)
					.AddItemType(conditions.All.More8);
				generator.GetMainType(ObjType.Infos.XmlSchemaCollection)
					.AddItemType(conditions.ExceptAzure.More9);
				// The item uses SQLAzure.More11, the same condition FederationDistribution is
				// registered with above.
				generator.GetMainType(ObjType.Infos.FederationDistribution)
					.AddItemType(conditions.SQLAzure.More11);
			}
		}

		/// <summary>
		/// Has the largest set of main types, including several that neither Drop nor Alter names.
		/// </summary>
		public static class Create
		{
			/// <summary>
			/// Adds 29 main types. Check, DatabasePrincipal, Default, ForeignKey, Rule, Sequence
			/// and Statistic appear only in this set, and RoleMember appears here and in Drop but
			/// not in Alter.
			/// </summary>
			public static void FillCommonMainTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ICommonObjectContainer<TDvsr, TypeInfo> generator)
			{
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.Check);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.Column);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.DatabasePrincipal);
				generator.AddCommonObject(conditions.All.Only8To9, ObjType.Infos.DatabasePrincipalAlias);
				generator.AddCommonObject(conditions.All.More9, ObjType.Infos.DDLTrigger);
				generator.AddCommonObject(conditions.ExceptAzure.More8, ObjType.Infos.Default);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.DMLTrigger);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.ExtendedProperty);
				generator.AddCommonObject(conditions.ExceptAzure.More8, ObjType.Infos.FileGroup);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.ForeignKey);
				generator.AddCommonObject(conditions.ExceptAzure.Only8, ObjType.Infos.FullTextCatalog);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.FullTextIndex);
				generator.AddCommonObject(conditions.All.Only8, ObjType.Infos.FullTextIndexColumn);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.Function);
				generator.AddCommonObject(conditions.ExceptAzure.More8, ObjType.Infos.Index);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.Key);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.Procedure);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.RoleMember);
				generator.AddCommonObject(conditions.ExceptAzure.More8, ObjType.Infos.Rule);
				generator.AddCommonObject(conditions.ExceptAzure.More11, ObjType.Infos.Sequence);
				generator.AddCommonObject(conditions.ExceptAzure.Only8, ObjType.Infos.ServerPrincipal);
				generator.AddCommonObject(conditions.ExceptAzure.More8, ObjType.Infos.Statistic);
				generator.AddCommonObject(conditions.All.More9, ObjType.Infos.Synonym);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.Table);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.Type);
				generator.AddCommonObject(conditions.All.More8, ObjType.Infos.View);
				generator.AddCommonObject(conditions.ExceptAzure.More9, ObjType.Infos.XmlSchemaCollection);
				// Aggregate sits near the end of this list but second in Alter.
				// FillCommonItemTypes below follows this same order.
				generator.AddCommonObject(conditions.ExceptAzure.More9, ObjType.Infos.Aggregate);
				generator.AddCommonObject(conditions.SQLAzure.More11, ObjType.Infos.FederationDistribution);
			}

			/// <summary>
			/// Follows the main list entry for entry, with the same condition for each type. Most
			/// of the chains here draw on several info classes: CreateObjectType, CreateAddType,
			/// CreateItemType, CreateKeyType and CreateOtherType.
			/// </summary>
			public static void FillCommonItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
			{
				generator.GetMainType(ObjType.Infos.Check)
					.AddItemType(conditions.All.More8);
				// Column gets six entries, all CreateObjectType infos under All.More8 and none of
				// them plain. Alter's Column, by contrast, also has a plain entry.
				generator.GetMainType(ObjType.Infos.Column)
					.AddItemType(conditions.All.More8, CreateObjectType.Infos.LOBCompactionInfo)
					.AddItemType(conditions.All.More8, CreateObjectType.Infos.SensitivityClassification)
					.AddItemType(conditions.All.More8, CreateObjectType.Infos.ColumnEncryptionKeyUsage)
					.AddItemType(conditions.All.More8, CreateObjectType.Infos.RowGuidColumnDefinition)
					.AddItemType(conditions.All.More8, CreateObjectType.Infos.ColumnCollation)
					.AddItemType(conditions.All.More8, CreateObjectType.Infos.DataMaskingFunction);
				// DatabasePrincipal carries eight CreateObjectType infos, each under All.More8.
				// ServerPrincipal below reuses five of them under ExceptAzure.Only8.
				generator.GetMainType(ObjType.Infos.DatabasePrincipal)
					.AddItemType(conditions.All.More8, CreateObjectType.Infos.Schema)
					.AddItemType(conditions.All.More8, CreateObjectType.Infos.AlterSchema)
					.AddItemType(conditions.All.More8, CreateObjectType.Infos.ObjectPermission)
					.AddItemType(conditions.All.More8, CreateObjectType.Infos.Endpoint)
					.AddItemType(conditions.All.More8, CreateObjectType.Infos.Credential)
					.AddItemType(conditions.All.More8, CreateObjectType.Infos.Login)
					.AddItemType(conditions.All.More8, CreateObjectType.Infos.User)
					.AddItemType(conditions.All.More8, CreateObjectType.Infos.Role);
				generator.GetMainType(ObjType.Infos.DatabasePrincipalAlias)
					.AddItemType(conditions.All.Only8To9);
				// Both trigger kinds add ExtendedProperty twice, once from CreateAddType and once
				// from CreateItemType, because these are distinct info classes.
				generator.GetMainType(ObjType.Infos.DDLTrigger)
					.AddItemType(conditions.All.More9, CreateAddType.Infos.ExtendedProperty)
					.AddItemType(conditions.All.More9, CreateItemType.Infos.ExtendedProperty);
				generator.GetMainType(ObjType.Infos.Default)
					.AddItemType(conditions.ExceptAzure.More8);
				generator.GetMainType(ObjType.Infos.DMLTrigger)
					.AddItemType(conditions.All.More8, CreateAddType.Infos.ExtendedProperty)
					.AddItemType(conditions.All.More8, CreateItemType.Infos.ExtendedProperty);
				generator.GetMainType(ObjType.Infos.ExtendedProperty)
					.AddItemType(conditions.All.More8);
				// FileGroup follows the same pattern, with a FileGroup info from CreateAddType and
				// another from CreateItemType, both under ExceptAzure.More8.
				generator.GetMainType(ObjType.Infos.FileGroup)
					.AddItemType(conditions.ExceptAzure.More8, CreateAddType.Infos.FileGroup)
					.AddItemType(conditions.ExceptAzure.More8, CreateItemType.Infos.FileGroup);
				generator.GetMainType(ObjType.Infos.ForeignKey)
					.AddItemType(conditions.All.More8);
				generator.GetMainType(ObjType.Infos.FullTextCatalog)
					.AddItemType(conditions.ExceptAzure.Only8);
				generator.GetMainType(ObjType.Infos.FullTextIndex)
					.AddItemType(conditions.All.More8);
				generator.GetMainType(ObjType.Infos.FullTextIndexColumn)
					.AddItemType(conditions.All.Only8);
				generator.GetMainType(ObjType.Infos.Function)
					.AddItemType(conditions.All.More8, CreateAddType.Infos.Permission)
					.AddItemType(conditions.All.More8, CreateAddType.Infos.Constraint)
					.AddItemType(conditions.All.More8, CreateAddType.Infos.Statistic)
					.AddItemType(conditions.All.More8, CreateAddType.Infos.Index);
				// Index has the longest chain: three CreateAddType infos followed by five
				// CreateItemType infos. All eight use ExceptAzure.More8, the condition Index is
				// registered with in this class.
				generator.GetMainType(ObjType.Infos.Index)
					.AddItemType(conditions.ExceptAzure.More8, CreateAddType.Infos.DataMaskingPolicy)
					.AddItemType(conditions.ExceptAzure.More8, CreateAddType.Infos.SecurityPolicy)
					.AddItemType(conditions.ExceptAzure.More8, CreateAddType.Infos.IndexStatistic)
					.AddItemType(conditions.ExceptAzure.More8, CreateItemType.Infos.Statistic)
					.AddItemType(conditions.ExceptAzure.More8, CreateItemType.Infos.Index)
					.AddItemType(conditions.ExceptAzure.More8, CreateItemType.Infos.Constraint)
					.AddItemType(conditions.ExceptAzure.More8, CreateItemType.Infos.Trigger)
					.AddItemType(conditions.ExceptAzure.More8, CreateItemType.Infos.Execute);
				// Key uses the two CreateKeyType infos under All.More8. In Alter, Key is
				// ExceptAzure.More8 and has a single plain entry.
				generator.GetMainType(ObjType.Infos.Key)
					.AddItemType(conditions.All.More8, CreateKeyType.Infos.Certificate)
					.AddItemType(conditions.All.More8, CreateKeyType.Infos.Asymmetric);
				generator.GetMainType(ObjType.Infos.Procedure)
					.AddItemType(conditions.All.More8, CreateAddType.Infos.Statistic)
					.AddItemType(conditions.All.More8, CreateAddType.Infos.Index)
					.AddItemType(conditions.All.More8, CreateAddType.Infos.Constraint);
				generator.GetMainType(ObjType.Infos.RoleMember)
					.AddItemType(conditions.All.More8);
				generator.GetMainType(ObjType.Infos.Rule)
					.AddItemType(conditions.ExceptAzure.More8);
				generator.GetMainType(ObjType.Infos.Sequence)
					.AddItemType(conditions.ExceptAzure.More11);
				// The five infos are the ones DatabasePrincipal uses for Endpoint, Credential,
				// User, Login and Role, but here User comes before Login.
				generator.GetMainType(ObjType.Infos.ServerPrincipal)
					.AddItemType(conditions.ExceptAzure.Only8, CreateObjectType.Infos.Endpoint)
					.AddItemType(conditions.ExceptAzure.Only8, CreateObjectType.Infos.Credential)
					.AddItemType(conditions.ExceptAzure.Only8, CreateObjectType.Infos.User)
					.AddItemType(conditions.ExceptAzure.Only8, CreateObjectType.Infos.Login)
					.AddItemType(conditions.ExceptAzure.Only8, CreateObjectType.Infos.Role);
				generator.GetMainType(ObjType.Infos.Statistic)
					.AddItemType(conditions.ExceptAzure.More8);
				generator.GetMainType(ObjType.Infos.Synonym)
					.AddItemType(conditions.All.More9);
				// Table takes two CreateItemType infos, Statistic and IncrementalTable, and no
				// plain entry.
				generator.GetMainType(ObjType.Infos.Table)
					.AddItemType(conditions.All.More8, CreateItemType.Infos.Statistic)
					.AddItemType(conditions.All.More8, CreateItemType.Infos.IncrementalTable);
				// Type is the only main type that uses CreateOtherType infos, three of them under
				// All.More8.
				generator.GetMainType(ObjType.Infos.Type)
					.AddItemType(conditions.All.More8, CreateOtherType.Infos.BaseUDT)
					.AddItemType(conditions.All.More8, CreateOtherType.Infos.Column)
					.AddItemType(conditions.All.More8, CreateOtherType.Infos.UDT);
				generator.GetMainType(ObjType.Infos.View)
					.AddItemType(conditions.All.More8);
				generator.GetMainType(ObjType.Infos.XmlSchemaCollection)
					.AddItemType(conditions.ExceptAzure.More9);
				generator.GetMainType(ObjType.Infos.Aggregate)
					.AddItemType(conditions.ExceptAzure.More9);
				// The single item is tagged CreateAddType.Infos.FederationKey and keeps the
				// SQLAzure.More11 condition of its main type.
				generator.GetMainType(ObjType.Infos.FederationDistribution)
					.AddItemType(conditions.SQLAzure.More11, CreateAddType.Infos.FederationKey);
			}
		}
	}
}
