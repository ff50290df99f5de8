// Stand-in for the maker's library Quest.Schema.MSSQL.Interfaces (no registry serves it): the SQL Server
// object types and their item types, the object properties, the script action kinds, the target
// divisors and their conditions, and the enums and helpers the action converter names. The type
// indexes are the ones the converter compares to; the others are values of this stand-in's own.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Declarations;
using Quest.Schema.Common.Interfaces.ObjectProperties;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Interfaces.Types;
using Quest.Schema.MSSQL.Actions.ActionEdits;
using Quest.Schema.MSSQL.Interfaces.SQLOptions;
using Quest.Schema.MSSQL.Interfaces.Utils.Languages;
using Quest.Shared.Dictionary;

namespace Quest.Schema.MSSQL.Interfaces
{
	/// <summary>Engine editions, by the numbers SERVERPROPERTY('EngineEdition') gives them.</summary>
	public enum ServerEngineEditions
	{
		Standard = 2,
		Enterprise = 3,
		SQLAzure = 5
	}

	/// <summary>The property context of the converter's typed sets.</summary>
	public sealed class PropertyHolderContext
	{
	}

	/// <summary>The main object types; the index of each is its type bits (index &amp; 0x7FFFC000).</summary>
	public static class ObjType
	{
		public static class Infos
		{
			private static readonly InfoDictionaryBase<int, TypeInfo> Dictionary = new InfoDictionaryBase<int, TypeInfo>("Object types");
			public static readonly TypeInfo Aggregate = new TypeInfo(67633152, Dictionary, "Aggregate");
			public static readonly TypeInfo ApplicationRole = new TypeInfo(537919488, Dictionary, "ApplicationRole");
			public static readonly TypeInfo Assembly = new TypeInfo(655360, Dictionary, "Assembly");
			public static readonly TypeInfo Check = new TypeInfo(8650752, Dictionary, "Check");
			public static readonly TypeInfo Column = new TypeInfo(8912896, Dictionary, "Column");
			public static readonly TypeInfo Constraint = new TypeInfo(536936448, Dictionary, "Constraint");
			public static readonly TypeInfo DatabasePrincipal = new TypeInfo(538968064, Dictionary, "DatabasePrincipal");
			public static readonly TypeInfo DatabasePrincipalAlias = new TypeInfo(539099136, Dictionary, "DatabasePrincipalAlias");
			public static readonly TypeInfo DDLTrigger = new TypeInfo(2228224, Dictionary, "DDLTrigger");
			public static readonly TypeInfo Default = new TypeInfo(4259840, Dictionary, "Default");
			public static readonly TypeInfo DMLTrigger = new TypeInfo(2359296, Dictionary, "DMLTrigger");
			public static readonly TypeInfo ExtendedProperty = new TypeInfo(18022400, Dictionary, "ExtendedProperty");
			public static readonly TypeInfo FederationDistribution = new TypeInfo(19660800, Dictionary, "FederationDistribution");
			public static readonly TypeInfo FileGroup = new TypeInfo(1310720, Dictionary, "FileGroup");
			public static readonly TypeInfo ForeignKey = new TypeInfo(10485760, Dictionary, "ForeignKey");
			public static readonly TypeInfo FullTextCatalog = new TypeInfo(21299200, Dictionary, "FullTextCatalog");
			public static readonly TypeInfo FullTextIndex = new TypeInfo(21364736, Dictionary, "FullTextIndex");
			public static readonly TypeInfo FullTextIndexColumn = new TypeInfo(21430272, Dictionary, "FullTextIndexColumn");
			public static readonly TypeInfo FullTextStopList = new TypeInfo(21495808, Dictionary, "FullTextStopList");
			public static readonly TypeInfo Function = new TypeInfo(4325376, Dictionary, "Function");
			public static readonly TypeInfo Index = new TypeInfo(12582912, Dictionary, "Index");
			public static readonly TypeInfo Key = new TypeInfo(34603008, Dictionary, "Key");
			public static readonly TypeInfo Login = new TypeInfo(537198592, Dictionary, "Login");
			public static readonly TypeInfo Procedure = new TypeInfo(4456448, Dictionary, "Procedure");
			public static readonly TypeInfo Role = new TypeInfo(537001984, Dictionary, "Role");
			public static readonly TypeInfo RoleMember = new TypeInfo(539033600, Dictionary, "RoleMember");
			public static readonly TypeInfo Rule = new TypeInfo(4718592, Dictionary, "Rule");
			public static readonly TypeInfo Schema = new TypeInfo(34078720, Dictionary, "Schema");
			public static readonly TypeInfo Sequence = new TypeInfo(22937600, Dictionary, "Sequence");
			public static readonly TypeInfo ServerPrincipal = new TypeInfo(537133056, Dictionary, "ServerPrincipal");
			public static readonly TypeInfo Statistic = new TypeInfo(16908288, Dictionary, "Statistic");
			public static readonly TypeInfo Synonym = new TypeInfo(5242880, Dictionary, "Synonym");
			public static readonly TypeInfo Table = new TypeInfo(6291456, Dictionary, "Table");
			public static readonly TypeInfo Type = new TypeInfo(3145728, Dictionary, "Type");
			public static readonly TypeInfo User = new TypeInfo(17039360, Dictionary, "User");
			public static readonly TypeInfo View = new TypeInfo(8454144, Dictionary, "View");
			public static readonly TypeInfo XmlSchemaCollection = new TypeInfo(8519680, Dictionary, "XmlSchemaCollection");
		}
	}

	public static class ObjProperty
	{
		public static class Infos
		{
			private static readonly InfoDictionaryBase<int, PropertyInfo> Dictionary = new InfoDictionaryBase<int, PropertyInfo>("Object properties");
			public static readonly PropertyInfo<SearchLevels> AliasedUser = new PropertyInfo<SearchLevels>(1, Dictionary, "AliasedUser");
			public static readonly PropertyInfo<bool> AllowPageLocks = new PropertyInfo<bool>(2, Dictionary, "AllowPageLocks");
			public static readonly PropertyInfo<bool> AllowRowLocks = new PropertyInfo<bool>(3, Dictionary, "AllowRowLocks");
			public static readonly PropertyInfo<bool> AnsiNulls = new PropertyInfo<bool>(4, Dictionary, "AnsiNulls");
			public static readonly PropertyInfo<SearchLevels> AuthorizationPrincipal = new PropertyInfo<SearchLevels>(5, Dictionary, "AuthorizationPrincipal");
			public static readonly PropertyInfo<bool> BackgroundUpdateFullTextIndex = new PropertyInfo<bool>(6, Dictionary, "BackgroundUpdateFullTextIndex");
			public static readonly PropertyInfo<string> Body = new PropertyInfo<string>(7, Dictionary, "Body");
			public static readonly PropertyInfo<string> BodyPart = new PropertyInfo<string>(8, Dictionary, "BodyPart");
			public static readonly PropertyInfo<string> BoundaryValue = new PropertyInfo<string>(9, Dictionary, "BoundaryValue");
			public static readonly PropertyInfo<List<string>> BoundaryValues = new PropertyInfo<List<string>>(10, Dictionary, "BoundaryValues");
			public static readonly PropertyInfo<int> ChangeTracking = new PropertyInfo<int>(11, Dictionary, "ChangeTracking");
			public static readonly PropertyInfo<object> CurrentValue = new PropertyInfo<object>(12, Dictionary, "CurrentValue");
			public static readonly PropertyInfo<SearchLevels> Default = new PropertyInfo<SearchLevels>(13, Dictionary, "Default");
			public static readonly PropertyInfo<string> DefaultDatabase = new PropertyInfo<string>(14, Dictionary, "DefaultDatabase");
			public static readonly PropertyInfo<SearchLevels> FullTextCatalog = new PropertyInfo<SearchLevels>(15, Dictionary, "FullTextCatalog");
			public static readonly PropertyInfo<bool> HasVarDecimalStorageFormat = new PropertyInfo<bool>(16, Dictionary, "HasVarDecimalStorageFormat");
			public static readonly PropertyInfo<bool> IsDisabled = new PropertyInfo<bool>(17, Dictionary, "IsDisabled");
			public static readonly PropertyInfo<bool> IsDrop = new PropertyInfo<bool>(18, Dictionary, "IsDrop");
			public static readonly PropertyInfo<bool> IsHighBorder = new PropertyInfo<bool>(19, Dictionary, "IsHighBorder");
			public static readonly PropertyInfo<bool> IsNotTrusted = new PropertyInfo<bool>(20, Dictionary, "IsNotTrusted");
			public static readonly PropertyInfo<bool> IsNullable = new PropertyInfo<bool>(21, Dictionary, "IsNullable");
			public static readonly PropertyInfo<LanguageLCID> LanguageLocalize = new PropertyInfo<LanguageLCID>(22, Dictionary, "LanguageLocalize");
			public static readonly PropertyInfo<string> LanguageName = new PropertyInfo<string>(23, Dictionary, "LanguageName");
			public static readonly PropertyInfo<bool> LargeValueTypesOutOfRow = new PropertyInfo<bool>(24, Dictionary, "LargeValueTypesOutOfRow");
			public static readonly PropertyInfo<int> Length = new PropertyInfo<int>(25, Dictionary, "Length");
			public static readonly PropertyInfo<LockEscalationTypes> LockEscalation = new PropertyInfo<LockEscalationTypes>(26, Dictionary, "LockEscalation");
			public static readonly PropertyInfo<bool> LockOnBulkLoad = new PropertyInfo<bool>(27, Dictionary, "LockOnBulkLoad");
			public static readonly PropertyInfo<SearchLevels> Login = new PropertyInfo<SearchLevels>(28, Dictionary, "Login");
			public static readonly PropertyInfo<string> Name = new PropertyInfo<string>(29, Dictionary, "Name");
			public static readonly PropertyInfo<string> NativeType = new PropertyInfo<string>(30, Dictionary, "NativeType");
			public static readonly PropertyInfo<long> PagesCount = new PropertyInfo<long>(31, Dictionary, "PagesCount");
			public static readonly PropertyInfo<SearchLevels<string>> ParentObject = new PropertyInfo<SearchLevels<string>>(32, Dictionary, "ParentObject");
			public static readonly PropertyInfo<string> Password = new PropertyInfo<string>(33, Dictionary, "Password");
			public static readonly PropertyInfo<string> Path = new PropertyInfo<string>(34, Dictionary, "Path");
			public static readonly PropertyInfo<int> Precision = new PropertyInfo<int>(35, Dictionary, "Precision");
			public static readonly PropertyInfo<bool> QuotedIdentifier = new PropertyInfo<bool>(36, Dictionary, "QuotedIdentifier");
			public static readonly PropertyInfo<SearchLevels> ReferencedIndex = new PropertyInfo<SearchLevels>(37, Dictionary, "ReferencedIndex");
			public static readonly PropertyInfo<SearchLevels> ReferencedLogin = new PropertyInfo<SearchLevels>(38, Dictionary, "ReferencedLogin");
			public static readonly PropertyInfo<bool> Restart = new PropertyInfo<bool>(39, Dictionary, "Restart");
			public static readonly PropertyInfo<long> RowsCount = new PropertyInfo<long>(40, Dictionary, "RowsCount");
			public static readonly PropertyInfo<SearchLevels> Rule = new PropertyInfo<SearchLevels>(41, Dictionary, "Rule");
			public static readonly PropertyInfo<byte[]> SID = new PropertyInfo<byte[]>(42, Dictionary, "SID");
			public static readonly PropertyInfo<int> Scale = new PropertyInfo<int>(43, Dictionary, "Scale");
			public static readonly PropertyInfo SequenceCurrentValue = new PropertyInfo<object>(44, Dictionary, "SequenceCurrentValue");
			public static readonly PropertyInfo<byte[]> StatsStream = new PropertyInfo<byte[]>(45, Dictionary, "StatsStream");
			public static readonly PropertyInfo<int> TextInRowLimit = new PropertyInfo<int>(46, Dictionary, "TextInRowLimit");
			public static readonly PropertyInfo<SearchLevels> TypeColumn = new PropertyInfo<SearchLevels>(47, Dictionary, "TypeColumn");
			public static readonly PropertyInfo<string> Value = new PropertyInfo<string>(48, Dictionary, "Value");
		}
	}

	/// <summary>The kinds of script actions; each makes the action edits of its kind.</summary>
	public static class ScriptActions
	{
		public static readonly InfoDictionaryBase<short, ActionInfo> Dictionary = new InfoDictionaryBase<short, ActionInfo>("Script actions");

		public static class Infos
		{
			public static readonly ActionInfo Create = new ActionInfo(1, Dictionary, "Create", () => new DDLPropActionEdit());
			public static readonly ActionInfo Alter = new ActionInfo(2, Dictionary, "Alter", () => new DDLPropActionEdit());
			public static readonly ActionInfo Drop = new ActionInfo(3, Dictionary, "Drop", () => new DDLPropActionEdit());
			public static readonly ActionInfo Bind = new ActionInfo(4, Dictionary, "Bind", () => new BindActionEdit());
			public static readonly ActionInfo Recompile = new ActionInfo(5, Dictionary, "Recompile", () => new DDLPropActionEdit());
			public static readonly ActionInfo Exec = new ActionInfo(6, Dictionary, "Exec", () => new ExecActionEdit());
			public static readonly ActionInfo AlterAuthorization = new ActionInfo(7, Dictionary, "AlterAuthorization", () => new AlterAuthorizationActionEdit());
			public static readonly ActionInfo SetSessionOption = new ActionInfo(8, Dictionary, "SetSessionOption", () => new SetSessionOptionActionEdit());
		}
	}

	public static class CreateObjectType
	{
		public static class Infos
		{
			public static readonly ItemTypeInfo Login = new ItemTypeInfo(515);
			public static readonly ItemTypeInfo User = new ItemTypeInfo(517);
			public static readonly ItemTypeInfo Role = new ItemTypeInfo(518);
			public static readonly ItemTypeInfo Endpoint = new ItemTypeInfo(520);
			public static readonly ItemTypeInfo Schema = new ItemTypeInfo(521);
			public static readonly ItemTypeInfo AlterSchema = new ItemTypeInfo(522);
			public static readonly ItemTypeInfo ObjectPermission = new ItemTypeInfo(523);
			public static readonly ItemTypeInfo Credential = new ItemTypeInfo(529);
			public static readonly ItemTypeInfo LOBCompactionInfo = new ItemTypeInfo(1);
			public static readonly ItemTypeInfo SensitivityClassification = new ItemTypeInfo(2);
			public static readonly ItemTypeInfo ColumnEncryptionKeyUsage = new ItemTypeInfo(3);
			public static readonly ItemTypeInfo RowGuidColumnDefinition = new ItemTypeInfo(4);
			public static readonly ItemTypeInfo ColumnCollation = new ItemTypeInfo(5);
			public static readonly ItemTypeInfo DataMaskingFunction = new ItemTypeInfo(6);
		}
	}

	public static class CreateAddType
	{
		public static class Infos
		{
			public static readonly ItemTypeInfo FederationKey = new ItemTypeInfo(1);
			public static readonly ItemTypeInfo DataMaskingPolicy = new ItemTypeInfo(6);
			public static readonly ItemTypeInfo SecurityPolicy = new ItemTypeInfo(7);
			public static readonly ItemTypeInfo IndexStatistic = new ItemTypeInfo(8);
			public static readonly ItemTypeInfo ExtendedProperty = new ItemTypeInfo(64);
			public static readonly ItemTypeInfo Permission = new ItemTypeInfo(130);
			public static readonly ItemTypeInfo Constraint = new ItemTypeInfo(131);
			public static readonly ItemTypeInfo Statistic = new ItemTypeInfo(132);
			public static readonly ItemTypeInfo Index = new ItemTypeInfo(133);
			public static readonly ItemTypeInfo FileGroup = new ItemTypeInfo(515);
		}
	}

	public static class CreateItemType
	{
		public static class Infos
		{
			public static readonly ItemTypeInfo Index = new ItemTypeInfo(9);
			public static readonly ItemTypeInfo Statistic = new ItemTypeInfo(10);
			public static readonly ItemTypeInfo Constraint = new ItemTypeInfo(11);
			public static readonly ItemTypeInfo Trigger = new ItemTypeInfo(12);
			public static readonly ItemTypeInfo Execute = new ItemTypeInfo(13);
			public static readonly ItemTypeInfo IncrementalTable = new ItemTypeInfo(14);
			public static readonly ItemTypeInfo ExtendedProperty = new ItemTypeInfo(128);
			public static readonly ItemTypeInfo FileGroup = new ItemTypeInfo(517);
		}
	}

	public static class CreateKeyType
	{
		public static class Infos
		{
			public static readonly ItemTypeInfo Certificate = new ItemTypeInfo(1);
			public static readonly ItemTypeInfo Asymmetric = new ItemTypeInfo(2);
		}
	}

	public static class CreateOtherType
	{
		public static class Infos
		{
			public static readonly ItemTypeInfo BaseUDT = new ItemTypeInfo(645);
			public static readonly ItemTypeInfo Column = new ItemTypeInfo(646);
			public static readonly ItemTypeInfo UDT = new ItemTypeInfo(647);
		}
	}

	public static class AlterAddType
	{
		public static class Infos
		{
			public static readonly ItemTypeInfo Trigger = new ItemTypeInfo(64);
			public static readonly ItemTypeInfo Permission = new ItemTypeInfo(130);
			public static readonly ItemTypeInfo Constraint = new ItemTypeInfo(131);
			public static readonly ItemTypeInfo Statistic = new ItemTypeInfo(132);
			public static readonly ItemTypeInfo Index = new ItemTypeInfo(133);
		}
	}

	public static class AlterItemType
	{
		public static class Infos
		{
			public static readonly ItemTypeInfo Trigger = new ItemTypeInfo(128);
		}
	}

	public static class AlterObjectType
	{
		public static class Infos
		{
			public static readonly ItemTypeInfo FullTextStopList = new ItemTypeInfo(1);
		}
	}

	public static class DropObjectType
	{
		public static class Infos
		{
			public static readonly ItemTypeInfo Login = new ItemTypeInfo(515);
			public static readonly ItemTypeInfo Role = new ItemTypeInfo(517);
		}
	}

	public static class AlterContainedObjectType
	{
		public static class SubInfos
		{
			public static readonly ItemTypeInfo DefaultConstraint = new ItemTypeInfo(1);
		}
	}
}

namespace Quest.Schema.MSSQL.Interfaces.Divisors
{
	public interface IVersionConditions<TDvsr>
	{
		/// <summary>Major version 8 or later.</summary>
		Condition<TDvsr> More8 { get; }

		Condition<TDvsr> More9 { get; }

		Condition<TDvsr> More10 { get; }

		Condition<TDvsr> More11 { get; }

		/// <summary>Major version 8.</summary>
		Condition<TDvsr> Only8 { get; }

		/// <summary>Major version 8 or 9.</summary>
		Condition<TDvsr> Only8To9 { get; }
	}

	public interface IDivisorConditions<TDvsr>
	{
		/// <summary>Every edition.</summary>
		IVersionConditions<TDvsr> All { get; }

		/// <summary>The editions other than SQL Azure.</summary>
		IVersionConditions<TDvsr> ExceptAzure { get; }

		IVersionConditions<TDvsr> SQLAzure { get; }
	}

	/// <summary>The conditions on a target: a server version and an engine edition.</summary>
	public static class Divisors
	{
		public static readonly IDivisorConditions<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>> Conditions = new DivisorConditions();

		private sealed class DivisorConditions : IDivisorConditions<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>>
		{
			private readonly VersionConditions m_all = new VersionConditions(edition => true);
			private readonly VersionConditions m_exceptAzure = new VersionConditions(edition => edition != ServerEngineEditions.SQLAzure);
			private readonly VersionConditions m_azure = new VersionConditions(edition => edition == ServerEngineEditions.SQLAzure);

			public IVersionConditions<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>> All
			{
				[DebuggerStepThrough]
				get { return m_all; }
			}

			public IVersionConditions<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>> ExceptAzure
			{
				[DebuggerStepThrough]
				get { return m_exceptAzure; }
			}

			public IVersionConditions<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>> SQLAzure
			{
				[DebuggerStepThrough]
				get { return m_azure; }
			}
		}

		private sealed class VersionConditions : IVersionConditions<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>>
		{
			private readonly Func<ServerEngineEditions, bool> m_edition;

			public VersionConditions(Func<ServerEngineEditions, bool> edition)
			{
				m_edition = edition;
			}

			public Condition<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>> More8
			{
				get { return Versions(8, int.MaxValue); }
			}

			public Condition<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>> More9
			{
				get { return Versions(9, int.MaxValue); }
			}

			public Condition<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>> More10
			{
				get { return Versions(10, int.MaxValue); }
			}

			public Condition<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>> More11
			{
				get { return Versions(11, int.MaxValue); }
			}

			public Condition<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>> Only8
			{
				get { return Versions(8, 8); }
			}

			public Condition<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>> Only8To9
			{
				get { return Versions(8, 9); }
			}

			/// <summary>Every edition of the target is one of the group, and its versions have a major version from <paramref name="first"/> to <paramref name="last"/>.</summary>
			private Condition<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>> Versions(int first, int last)
			{
				return new Condition<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>>(
					divisor => divisor.Second.Values.All(m_edition) && divisor.First.Begin.Major >= first && divisor.First.End.Major <= last);
			}
		}
	}
}

namespace Quest.Schema.MSSQL.Interfaces.Enums
{
	public enum BindTypes
	{
		BindAction,
		UnbindAction
	}

	/// <summary>The events a trigger fires on.</summary>
	public enum EventTypes
	{
		RESTORE_SERVICE_MASTER_KEY, BACKUP_SERVICE_MASTER_KEY, ALTER_AUTHORIZATION, INSERT, UPDATE, DELETE,
		CREATE_TABLE, ALTER_TABLE, DROP_TABLE, CREATE_INDEX, ALTER_INDEX, DROP_INDEX, CREATE_STATISTICS,
		UPDATE_STATISTICS, DROP_STATISTICS, CREATE_SYNONYM, DROP_SYNONYM, CREATE_VIEW, ALTER_VIEW, DROP_VIEW,
		CREATE_PROCEDURE, ALTER_PROCEDURE, DROP_PROCEDURE, CREATE_FUNCTION, ALTER_FUNCTION, DROP_FUNCTION,
		CREATE_TRIGGER, ALTER_TRIGGER, DROP_TRIGGER, CREATE_EVENT_NOTIFICATION, DROP_EVENT_NOTIFICATION,
		CREATE_TYPE, DROP_TYPE, CREATE_ASSEMBLY, ALTER_ASSEMBLY, DROP_ASSEMBLY, CREATE_USER, ALTER_USER, DROP_USER,
		CREATE_ROLE, ALTER_ROLE, DROP_ROLE, CREATE_APPLICATION_ROLE, ALTER_APPLICATION_ROLE,
		DROP_APPLICATION_ROLE, CREATE_SCHEMA, ALTER_SCHEMA, DROP_SCHEMA, CREATE_LOGIN, ALTER_LOGIN, DROP_LOGIN,
		LOGON, CREATE_MESSAGE_TYPE, ALTER_MESSAGE_TYPE, DROP_MESSAGE_TYPE, CREATE_CONTRACT, DROP_CONTRACT,
		CREATE_QUEUE, ALTER_QUEUE, DROP_QUEUE, BROKER_QUEUE_DISABLED, CREATE_SERVICE, ALTER_SERVICE, DROP_SERVICE,
		CREATE_ROUTE, ALTER_ROUTE, DROP_ROUTE, GRANT_SERVER, DENY_SERVER, REVOKE_SERVER, GRANT_DATABASE,
		DENY_DATABASE, REVOKE_DATABASE, QUEUE_ACTIVATION, CREATE_REMOTE_SERVICE_BINDING,
		ALTER_REMOTE_SERVICE_BINDING, DROP_REMOTE_SERVICE_BINDING, CREATE_XML_SCHEMA_COLLECTION,
		ALTER_XML_SCHEMA_COLLECTION, DROP_XML_SCHEMA_COLLECTION, CREATE_ENDPOINT, ALTER_ENDPOINT, DROP_ENDPOINT,
		CREATE_PARTITION_FUNCTION, ALTER_PARTITION_FUNCTION, DROP_PARTITION_FUNCTION, CREATE_PARTITION_SCHEME,
		ALTER_PARTITION_SCHEME, DROP_PARTITION_SCHEME, CREATE_CERTIFICATE, ALTER_CERTIFICATE, DROP_CERTIFICATE,
		CREATE_DATABASE, ALTER_DATABASE, DROP_DATABASE, ALTER_AUTHORIZATION_SERVER,
		ALTER_AUTHORIZATION_DATABASE, CREATE_XML_INDEX, ADD_ROLE_MEMBER, DROP_ROLE_MEMBER,
		ADD_SERVER_ROLE_MEMBER, DROP_SERVER_ROLE_MEMBER, ALTER_EXTENDED_PROPERTY, ALTER_FULLTEXT_CATALOG,
		ALTER_FULLTEXT_INDEX, ALTER_INSTANCE, ALTER_MESSAGE, ALTER_PLAN_GUIDE, ALTER_REMOTE_SERVER, BIND_DEFAULT,
		BIND_RULE, CREATE_DEFAULT, CREATE_EXTENDED_PROCEDURE, CREATE_EXTENDED_PROPERTY, CREATE_FULLTEXT_CATALOG,
		CREATE_FULLTEXT_INDEX, CREATE_LINKED_SERVER, CREATE_LINKED_SERVER_LOGIN, CREATE_MESSAGE,
		CREATE_PLAN_GUIDE, CREATE_RULE, CREATE_REMOTE_SERVER, DROP_DEFAULT, DROP_EXTENDED_PROCEDURE,
		DROP_EXTENDED_PROPERTY, DROP_FULLTEXT_CATALOG, DROP_FULLTEXT_INDEX, DROP_LINKED_SERVER_LOGIN,
		DROP_MESSAGE, DROP_PLAN_GUIDE, DROP_RULE, DROP_REMOTE_SERVER, RENAME, UNBIND_DEFAULT, UNBIND_RULE,
		CREATE_SYMMETRIC_KEY, ALTER_SYMMETRIC_KEY, DROP_SYMMETRIC_KEY, CREATE_ASYMMETRIC_KEY,
		ALTER_ASYMMETRIC_KEY, DROP_ASYMMETRIC_KEY, ALTER_SERVICE_MASTER_KEY, CREATE_MASTER_KEY,
		ALTER_MASTER_KEY, DROP_MASTER_KEY, ADD_SIGNATURE_SCHEMA_OBJECT, DROP_SIGNATURE_SCHEMA_OBJECT,
		ADD_SIGNATURE, DROP_SIGNATURE, CREATE_CREDENTIAL, ALTER_CREDENTIAL, DROP_CREDENTIAL, DROP_LINKED_SERVER,
		ALTER_LINKED_SERVER, CREATE_EVENT_SESSION, ALTER_EVENT_SESSION, DROP_EVENT_SESSION,
		CREATE_RESOURCE_POOL, ALTER_RESOURCE_POOL, DROP_RESOURCE_POOL, CREATE_WORKLOAD_GROUP,
		ALTER_WORKLOAD_GROUP, DROP_WORKLOAD_GROUP, ALTER_RESOURCE_GOVERNOR_CONFIG, CREATE_SPATIAL_INDEX,
		CREATE_CRYPTOGRAPHIC_PROVIDER, ALTER_CRYPTOGRAPHIC_PROVIDER, DROP_CRYPTOGRAPHIC_PROVIDER,
		CREATE_DATABASE_ENCRYPTION_KEY, ALTER_DATABASE_ENCRYPTION_KEY, DROP_DATABASE_ENCRYPTION_KEY,
		CREATE_BROKER_PRIORITY, ALTER_BROKER_PRIORITY, DROP_BROKER_PRIORITY, CREATE_SERVER_AUDIT,
		ALTER_SERVER_AUDIT, DROP_SERVER_AUDIT, CREATE_SERVER_AUDIT_SPECIFICATION,
		ALTER_SERVER_AUDIT_SPECIFICATION, DROP_SERVER_AUDIT_SPECIFICATION,
		CREATE_DATABASE_AUDIT_SPECIFICATION, ALTER_DATABASE_AUDIT_SPECIFICATION,
		DROP_DATABASE_AUDIT_SPECIFICATION, CREATE_FULLTEXT_STOPLIST, ALTER_FULLTEXT_STOPLIST,
		DROP_FULLTEXT_STOPLIST
	}
}

namespace Quest.Schema.MSSQL.Interfaces.SQLOptions
{
	public enum LockEscalationTypes
	{
		Table,
		Auto,
		Disable
	}
}

namespace Quest.Schema.MSSQL.Interfaces.Utils.Languages
{
	public enum LanguageLCID
	{
		English = 1033
	}
}

namespace Quest.Schema.MSSQL.Interfaces.Utils.Classes
{
	/// <summary>The securable class of an object, as ALTER AUTHORIZATION names it.</summary>
	public sealed class ObjectClassDescriptor
	{
		private readonly int m_classTypeIndex;

		internal ObjectClassDescriptor(int classTypeIndex)
		{
			m_classTypeIndex = classTypeIndex;
		}

		/// <summary>The type index an object of this class takes as a securable: the class's main type.</summary>
		public int ResolveTypeIndex(int typeIndex)
		{
			return m_classTypeIndex;
		}
	}

	public static class ObjectClassHelper
	{
		public static ObjectClassDescriptor GetDescriptor(int typeIndex)
		{
			return new ObjectClassDescriptor(typeIndex & SearchLevels.StrongTypeMask);
		}
	}
}

namespace Quest.Schema.MSSQL.Interfaces.Actions.SetSessionOption
{
	public class SessionOptionInfo
	{
		private readonly string m_name;

		internal SessionOptionInfo(string name)
		{
			m_name = name;
		}

		public string Name
		{
			[DebuggerStepThrough]
			get { return m_name; }
		}
	}

	public sealed class SessionOptionInfo<T> : SessionOptionInfo
	{
		internal SessionOptionInfo(string name)
			: base(name)
		{
		}
	}
}

namespace Quest.Schema.MSSQL.Interfaces.Actions.SetSessionOption.Options
{
	public static class SessionOptions
	{
		public static class Infos
		{
			public static readonly SessionOptionInfo<bool> AnsiNulls = new SessionOptionInfo<bool>("ANSI_NULLS");
			public static readonly SessionOptionInfo<bool> QuotedIdentifier = new SessionOptionInfo<bool>("QUOTED_IDENTIFIER");
		}
	}
}

namespace Quest.Schema.MSSQL.Interfaces.ActionConverter.Converter
{
	/// <summary>The base of the property strategies of a converter.</summary>
	public abstract class HandlingPropertyStrategies<TContext>
	{
	}
}
