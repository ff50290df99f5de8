/*
 * Describes, for a set of SQL Server system stored procedures, which parameters the converter
 * knows, which of them have default values, and how each value is rendered. Each nested static
 * class owns a dictionary and one SPParameterInfo per parameter, built from a private Indexes
 * constant, that dictionary and the parameter's name. Its three Fill methods each ask the given
 * generator for the setter tied to the class's own Proc.Infos entry. Fill adds the parameters,
 * FillDefault gives some of them a typed default plus a text, and FillHandling assigns each a
 * strategy from Strategies. A parameter can be tied to a divisor condition by passing the
 * condition first to Add and SetValue, and that condition is repeated in all three methods. Index
 * values run from 1 to 99, and no value is used twice in the file.
 */
using System;
using System.Collections.Generic;
using Quest.Schema.MSSQL.Interfaces;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.MSSQL.Interfaces.Divisors;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Strategies;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Common;


namespace Quest.Schema.MSSQL.ActionConverter
{
	/// <summary>
	/// Holds only nested classes. Each class uses one name for its Proc.Infos entry and its
	/// dictionary label, so copying a class means changing that name in the label, in all three
	/// GetSetter calls and in the class itself.
	/// </summary>
	public static class Params
	{


		public static class sp_addapprole
		{


			/// <summary>
			/// Must stay declared above the parameter fields. Static field initializers run in
			/// textual order, so a parameter constructed earlier would be handed a null dictionary.
			/// </summary>
			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_addapprole");
			/// <summary>
			/// The constructor takes the index, the shared dictionary and the parameter name,
			/// including its @ prefix.
			/// </summary>
			public static readonly SPParameterInfo<string> rolename = new SPParameterInfo<string>(Indexes.rolename, Dictionary, "@rolename");
			public static readonly SPParameterInfo<string> password = new SPParameterInfo<string>(Indexes.password, Dictionary, "@password");



			/// <summary>
			/// Private constants, so each parameter's index is fixed at compile time and can't be
			/// reached from outside this class. The values 2 and 38 belong to no other parameter in
			/// the file.
			/// </summary>
			private static class Indexes
			{
				public const short rolename = 2;
				public const short password = 38;
			}


			/// <summary>
			/// Registers both parameters with the setter for this procedure's Proc.Infos entry.
			/// They are added in declaration order, which is also the order of their rising index
			/// values.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addapprole);

				setter.Add(rolename);
				setter.Add(password);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addapprole);

				// The typed default is a null string, and the text NULL is recorded alongside it
				// as a separate argument.
				setter.SetValue(password, null, "NULL");
			}


			/// <summary>
			/// Gives a strategy to the same two parameters that Fill adds. Both take NQuoted, like
			/// most string parameters in this file.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addapprole);

				setter.SetValue(rolename, Strategies.NQuoted);
				setter.SetValue(password, Strategies.NQuoted);
			}


		}


		/// <summary>
		/// Maps a login to a database name. Both parameters are N-quoted strings, and neither has a
		/// default.
		/// </summary>
		public static class sp_addalias
		{


			/// <summary>
			/// Declared first for the same reason as in every class: the parameter initializers
			/// below read it.
			/// </summary>
			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_addalias");
			public static readonly SPParameterInfo<string> loginame = new SPParameterInfo<string>(Indexes.loginame, Dictionary, "@loginame");
			public static readonly SPParameterInfo<string> name_in_db = new SPParameterInfo<string>(Indexes.name_in_db, Dictionary, "@name_in_db");



			/// <summary>
			/// Holds the lowest index in the file, 1, alongside 37.
			/// </summary>
			private static class Indexes
			{
				public const short loginame = 1;
				public const short name_in_db = 37;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addalias);

				setter.Add(loginame);
				setter.Add(name_in_db);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addalias);

			}


			/// <summary>
			/// Both values are N-quoted. There is no enum or bool parameter here that would need a
			/// dedicated strategy.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addalias);

				setter.SetValue(loginame, Strategies.NQuoted);
				setter.SetValue(name_in_db, Strategies.NQuoted);
			}


		}


		public static class sp_refreshsqlmodule
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_refreshsqlmodule");
			public static readonly SPParameterInfo<string> name = new SPParameterInfo<string>(Indexes.name, Dictionary, "@name ");
			/// <summary>
			/// The field needs the @ prefix because namespace is a C# keyword. The prefix does not
			/// become part of the field's name, which is namespace.
			/// </summary>
			public static readonly SPParameterInfo<Procedures.Enums.RefreshSqlModuleNamespaces> @namespace = new SPParameterInfo<Procedures.Enums.RefreshSqlModuleNamespaces>(Indexes.@namespace, Dictionary, "@namespace ");



			private static class Indexes
			{
				public const short name = 23;
				public const short @namespace = 24;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_refreshsqlmodule);

				setter.Add(name);
				setter.Add(@namespace);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_refreshsqlmodule);

				// The enum member None is the typed default, paired with the text NULL. @name gets
				// no default.
				setter.SetValue(@namespace, Procedures.Enums.RefreshSqlModuleNamespaces.None, "NULL");
			}


			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_refreshsqlmodule);

				setter.SetValue(name, Strategies.NQuoted);
				// RefreshSqlModuleNamespaceHandling, not NQuoted, decides how a
				// RefreshSqlModuleNamespaces value appears.
				setter.SetValue(@namespace, Strategies.RefreshSqlModuleNamespaceHandling);
			}


		}


		public static class sp_bindefault
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_bindefault");
			public static readonly SPParameterInfo<string> defname = new SPParameterInfo<string>(Indexes.defname, Dictionary, "@defname");
			public static readonly SPParameterInfo<string> objname = new SPParameterInfo<string>(Indexes.objname, Dictionary, "@objname");
			/// <summary>
			/// The flag is typed bool, so any default given to it must be a bool. Its rendering
			/// comes from FutureOnlyHandling.
			/// </summary>
			public static readonly SPParameterInfo<bool> futureonly = new SPParameterInfo<bool>(Indexes.futureonly, Dictionary, "@futureonly");



			/// <summary>
			/// The values 8, 44 and 64 are each one lower than the matching parameters of
			/// sp_bindrule.
			/// </summary>
			private static class Indexes
			{
				public const short defname = 8;
				public const short objname = 44;
				public const short futureonly = 64;
			}


			/// <summary>
			/// Adds three parameters: the two names first, then the flag.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_bindefault);

				setter.Add(defname);
				setter.Add(objname);
				setter.Add(futureonly);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_bindefault);

				// The typed default false is given with the text NULL. The text therefore is not
				// formed from the bool value.
				setter.SetValue(futureonly, false, "NULL");
			}


			/// <summary>
			/// The strings use NQuoted and the flag uses FutureOnlyHandling. This is the same split
			/// that sp_bindrule, sp_unbindrule and sp_unbindefault use.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_bindefault);

				setter.SetValue(defname, Strategies.NQuoted);
				setter.SetValue(objname, Strategies.NQuoted);
				setter.SetValue(futureonly, Strategies.FutureOnlyHandling);
			}


		}


		public static class sp_addrole
		{


			/// <summary>
			/// The label passed here names the procedure. It is the only thing that tells this
			/// dictionary apart from the others in the file.
			/// </summary>
			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_addrole");
			public static readonly SPParameterInfo<string> rolename = new SPParameterInfo<string>(Indexes.rolename, Dictionary, "@rolename");
			public static readonly SPParameterInfo<string> ownername = new SPParameterInfo<string>(Indexes.ownername, Dictionary, "@ownername");



			private static class Indexes
			{
				public const short rolename = 4;
				public const short ownername = 40;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addrole);

				setter.Add(rolename);
				setter.Add(ownername);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addrole);

				// This is the one default in the file whose typed value and text are the same:
				// both are dbo.
				setter.SetValue(ownername, "dbo", "dbo");
			}


			/// <summary>
			/// Both parameters are N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addrole);

				setter.SetValue(rolename, Strategies.NQuoted);
				setter.SetValue(ownername, Strategies.NQuoted);
			}


		}


		/// <summary>
		/// A single N-quoted object name with no default, so FillDefault leaves the procedure
		/// without any defaults.
		/// </summary>
		public static class sp_recompile
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_recompile");
			/// <summary>
			/// The only parameter of this procedure; its index is 22.
			/// </summary>
			public static readonly SPParameterInfo<string> objname = new SPParameterInfo<string>(Indexes.objname, Dictionary, "@objname");



			private static class Indexes
			{
				public const short objname = 22;
			}


			/// <summary>
			/// Adds its one parameter.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_recompile);

				setter.Add(objname);
			}


			/// <summary>
			/// Sets nothing. The lone parameter has no default.
			/// </summary>
			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_recompile);

			}


			/// <summary>
			/// The name is rendered with NQuoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_recompile);

				setter.SetValue(objname, Strategies.NQuoted);
			}


		}


		/// <summary>
		/// A single N-quoted login name without a default.
		/// </summary>
		public static class sp_grantlogin
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_grantlogin");
			/// <summary>
			/// This field uses the same parameter name as the loginame fields of sp_addalias,
			/// sp_droplogin and others. Each is a separate object with its own index and its own
			/// dictionary.
			/// </summary>
			public static readonly SPParameterInfo<string> loginame = new SPParameterInfo<string>(Indexes.loginame, Dictionary, "@loginame");



			private static class Indexes
			{
				public const short loginame = 20;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_grantlogin);

				setter.Add(loginame);
			}


			/// <summary>
			/// No default is given, so the one parameter has none.
			/// </summary>
			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_grantlogin);

			}


			/// <summary>
			/// The login name is N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_grantlogin);

				setter.SetValue(loginame, Strategies.NQuoted);
			}


		}


		public static class sp_bindrule
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_bindrule");
			public static readonly SPParameterInfo<string> rulename = new SPParameterInfo<string>(Indexes.rulename, Dictionary, "@rulename");
			public static readonly SPParameterInfo<string> objname = new SPParameterInfo<string>(Indexes.objname, Dictionary, "@objname");
			/// <summary>
			/// A bool flag, rendered by FutureOnlyHandling.
			/// </summary>
			public static readonly SPParameterInfo<bool> futureonly = new SPParameterInfo<bool>(Indexes.futureonly, Dictionary, "@futureonly");



			/// <summary>
			/// Each value is one higher than the matching index in sp_bindefault: 9, 45 and 65.
			/// </summary>
			private static class Indexes
			{
				public const short rulename = 9;
				public const short objname = 45;
				public const short futureonly = 65;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_bindrule);

				setter.Add(rulename);
				setter.Add(objname);
				setter.Add(futureonly);
			}


			/// <summary>
			/// Only the flag gets a default: the typed value false with the text NULL.
			/// </summary>
			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_bindrule);

				setter.SetValue(futureonly, false, "NULL");
			}


			/// <summary>
			/// The two names are N-quoted, and the flag gets FutureOnlyHandling.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_bindrule);

				setter.SetValue(rulename, Strategies.NQuoted);
				setter.SetValue(objname, Strategies.NQuoted);
				setter.SetValue(futureonly, Strategies.FutureOnlyHandling);
			}


		}


		public static class sp_unbindrule
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_unbindrule");
			public static readonly SPParameterInfo<string> objname = new SPParameterInfo<string>(Indexes.objname, Dictionary, "@objname ");
			/// <summary>
			/// The same bool flag as in the bind procedures, handled by FutureOnlyHandling.
			/// </summary>
			public static readonly SPParameterInfo<bool> futureonly = new SPParameterInfo<bool>(Indexes.futureonly, Dictionary, "@futureonly ");



			/// <summary>
			/// Holds 31 and 55; sp_unbindefault uses 30 and 54.
			/// </summary>
			private static class Indexes
			{
				public const short objname = 31;
				public const short futureonly = 55;
			}


			/// <summary>
			/// Adds the object name, then the flag.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_unbindrule);

				setter.Add(objname);
				setter.Add(futureonly);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_unbindrule);

				setter.SetValue(futureonly, false, "NULL");
			}


			/// <summary>
			/// This uses the same pair of strategies as sp_unbindefault.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_unbindrule);

				setter.SetValue(objname, Strategies.NQuoted);
				setter.SetValue(futureonly, Strategies.FutureOnlyHandling);
			}


		}


		/// <summary>
		/// A single N-quoted view name with no default.
		/// </summary>
		public static class sp_refreshview
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_refreshview");
			/// <summary>
			/// The only parameter; its index is 25.
			/// </summary>
			public static readonly SPParameterInfo<string> viewname = new SPParameterInfo<string>(Indexes.viewname, Dictionary, "@viewname ");



			private static class Indexes
			{
				public const short viewname = 25;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_refreshview);

				setter.Add(viewname);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_refreshview);

			}


			/// <summary>
			/// The view name is N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_refreshview);

				setter.SetValue(viewname, Strategies.NQuoted);
			}


		}


		public static class sp_dropuser
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_dropuser");
			/// <summary>
			/// A separate object from the name_in_db fields of sp_addalias and sp_adduser; it has
			/// index 17 and its own dictionary.
			/// </summary>
			public static readonly SPParameterInfo<string> name_in_db = new SPParameterInfo<string>(Indexes.name_in_db, Dictionary, "@name_in_db");



			private static class Indexes
			{
				public const short name_in_db = 17;
			}


			/// <summary>
			/// Adds the one parameter.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_dropuser);

				setter.Add(name_in_db);
			}


			/// <summary>
			/// No default is set.
			/// </summary>
			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_dropuser);

			}


			/// <summary>
			/// The name is N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_dropuser);

				setter.SetValue(name_in_db, Strategies.NQuoted);
			}


		}


		/// <summary>
		/// A single N-quoted login name with no default.
		/// </summary>
		public static class sp_droplogin
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_droplogin");
			/// <summary>
			/// Index 13 keeps this field distinct from the other loginame fields.
			/// </summary>
			public static readonly SPParameterInfo<string> loginame = new SPParameterInfo<string>(Indexes.loginame, Dictionary, "@loginame");



			private static class Indexes
			{
				public const short loginame = 13;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_droplogin);

				setter.Add(loginame);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_droplogin);

			}


			/// <summary>
			/// The login name is N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_droplogin);

				setter.SetValue(loginame, Strategies.NQuoted);
			}


		}


		public static class sp_fulltext_catalog
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_fulltext_catalog");
			public static readonly SPParameterInfo<string> ftcat = new SPParameterInfo<string>(Indexes.ftcat, Dictionary, "@ftcat ");
			/// <summary>
			/// The enum type FulltextCatalogActions fixes which values this parameter can hold.
			/// FulltextCatalogActionHandling renders them.
			/// </summary>
			public static readonly SPParameterInfo<Procedures.Enums.FulltextCatalogActions> action = new SPParameterInfo<Procedures.Enums.FulltextCatalogActions>(Indexes.action, Dictionary, "@action ");
			public static readonly SPParameterInfo<string> path = new SPParameterInfo<string>(Indexes.path, Dictionary, "@path ");



			/// <summary>
			/// Holds 18, 48 and 67, one position below the matching indexes of sp_fulltext_table.
			/// </summary>
			private static class Indexes
			{
				public const short ftcat = 18;
				public const short action = 48;
				public const short path = 67;
			}


			/// <summary>
			/// Adds the catalog, the action and the path in index order.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_fulltext_catalog);

				setter.Add(ftcat);
				setter.Add(action);
				setter.Add(path);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_fulltext_catalog);

				setter.SetValue(path, null, "NULL");
			}


			/// <summary>
			/// The two strings are N-quoted, and the action gets its enum strategy.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_fulltext_catalog);

				setter.SetValue(ftcat, Strategies.NQuoted);
				setter.SetValue(action, Strategies.FulltextCatalogActionHandling);
				setter.SetValue(path, Strategies.NQuoted);
			}


		}


		/// <summary>
		/// A single N-quoted type name with no default.
		/// </summary>
		public static class sp_droptype
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_droptype");
			/// <summary>
			/// It has index 16; sp_addtype's typename field is a separate object with index 6.
			/// </summary>
			public static readonly SPParameterInfo<string> typename = new SPParameterInfo<string>(Indexes.typename, Dictionary, "@typename");



			private static class Indexes
			{
				public const short typename = 16;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_droptype);

				setter.Add(typename);
			}


			/// <summary>
			/// No default is given.
			/// </summary>
			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_droptype);

			}


			/// <summary>
			/// The type name is N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_droptype);

				setter.SetValue(typename, Strategies.NQuoted);
			}


		}


		/// <summary>
		/// A single N-quoted login name with no default.
		/// </summary>
		public static class sp_dropalias
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_dropalias");
			/// <summary>
			/// Index 11.
			/// </summary>
			public static readonly SPParameterInfo<string> loginame = new SPParameterInfo<string>(Indexes.loginame, Dictionary, "@loginame");



			private static class Indexes
			{
				public const short loginame = 11;
			}


			/// <summary>
			/// Adds the one parameter.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_dropalias);

				setter.Add(loginame);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_dropalias);

			}


			/// <summary>
			/// The login name is N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_dropalias);

				setter.SetValue(loginame, Strategies.NQuoted);
			}


		}


		/// <summary>
		/// A single N-quoted login name with no default.
		/// </summary>
		public static class sp_revokelogin
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_revokelogin");
			/// <summary>
			/// Index 27.
			/// </summary>
			public static readonly SPParameterInfo<string> loginame = new SPParameterInfo<string>(Indexes.loginame, Dictionary, "@loginame");



			private static class Indexes
			{
				public const short loginame = 27;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_revokelogin);

				setter.Add(loginame);
			}


			/// <summary>
			/// Sets no default.
			/// </summary>
			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_revokelogin);

			}


			/// <summary>
			/// The login name is N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_revokelogin);

				setter.SetValue(loginame, Strategies.NQuoted);
			}


		}


		public static class sp_fulltext_table
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_fulltext_table");
			public static readonly SPParameterInfo<string> tabname = new SPParameterInfo<string>(Indexes.tabname, Dictionary, "@tabname ");
			/// <summary>
			/// The type is FullTextTableActions, a different enum from the catalog procedure's
			/// FulltextCatalogActions. Each uses its own handling strategy.
			/// </summary>
			public static readonly SPParameterInfo<Procedures.Enums.FullTextTableActions> action = new SPParameterInfo<Procedures.Enums.FullTextTableActions>(Indexes.action, Dictionary, "@action ");
			public static readonly SPParameterInfo<string> ftcat = new SPParameterInfo<string>(Indexes.ftcat, Dictionary, "@ftcat ");
			public static readonly SPParameterInfo<string> keyname = new SPParameterInfo<string>(Indexes.keyname, Dictionary, "@keyname ");



			/// <summary>
			/// Holds four indexes, 19 through 81, rising in the order the parameters are declared.
			/// </summary>
			private static class Indexes
			{
				public const short tabname = 19;
				public const short action = 49;
				public const short ftcat = 68;
				public const short keyname = 81;
			}


			/// <summary>
			/// Adds all four parameters, in index order.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_fulltext_table);

				setter.Add(tabname);
				setter.Add(action);
				setter.Add(ftcat);
				setter.Add(keyname);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_fulltext_table);

				setter.SetValue(ftcat, null, "NULL");
				setter.SetValue(keyname, null, "NULL");
			}


			/// <summary>
			/// Three strings are N-quoted, and the action uses FullTextTableActionHandling.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_fulltext_table);

				setter.SetValue(tabname, Strategies.NQuoted);
				setter.SetValue(action, Strategies.FullTextTableActionHandling);
				setter.SetValue(ftcat, Strategies.NQuoted);
				setter.SetValue(keyname, Strategies.NQuoted);
			}


		}


		public static class sp_change_users_login
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_change_users_login");
			/// <summary>
			/// The field Action is typed by the ChangeUsersLoginActions enum.
			/// ChangeUsersLoginActionHandling renders it.
			/// </summary>
			public static readonly SPParameterInfo<Procedures.Enums.ChangeUsersLoginActions> Action = new SPParameterInfo<Procedures.Enums.ChangeUsersLoginActions>(Indexes.Action, Dictionary, "@Action");
			public static readonly SPParameterInfo<string> UserNamePattern = new SPParameterInfo<string>(Indexes.UserNamePattern, Dictionary, "@UserNamePattern");
			public static readonly SPParameterInfo<string> LoginName = new SPParameterInfo<string>(Indexes.LoginName, Dictionary, "@LoginName");
			public static readonly SPParameterInfo<string> Password = new SPParameterInfo<string>(Indexes.Password, Dictionary, "@Password");



			/// <summary>
			/// Holds 10, 46, 66 and 80, following the declaration order.
			/// </summary>
			private static class Indexes
			{
				public const short Action = 10;
				public const short UserNamePattern = 46;
				public const short LoginName = 66;
				public const short Password = 80;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_change_users_login);

				setter.Add(Action);
				setter.Add(UserNamePattern);
				setter.Add(LoginName);
				setter.Add(Password);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_change_users_login);

				setter.SetValue(UserNamePattern, null, "NULL");
				setter.SetValue(LoginName, null, "NULL");
				setter.SetValue(Password, null, "NULL");
			}


			/// <summary>
			/// Only the enum parameter needs its own strategy; the other three are N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_change_users_login);

				setter.SetValue(Action, Strategies.ChangeUsersLoginActionHandling);
				setter.SetValue(UserNamePattern, Strategies.NQuoted);
				setter.SetValue(LoginName, Strategies.NQuoted);
				setter.SetValue(Password, Strategies.NQuoted);
			}


		}


		public static class sp_unbindefault
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_unbindefault");
			public static readonly SPParameterInfo<string> objname = new SPParameterInfo<string>(Indexes.objname, Dictionary, "@objname ");
			/// <summary>
			/// A bool flag that is handled with FutureOnlyHandling.
			/// </summary>
			public static readonly SPParameterInfo<bool> futureonly = new SPParameterInfo<bool>(Indexes.futureonly, Dictionary, "@futureonly ");



			/// <summary>
			/// Holds 30 and 54, each one below the matching index in sp_unbindrule.
			/// </summary>
			private static class Indexes
			{
				public const short objname = 30;
				public const short futureonly = 54;
			}


			/// <summary>
			/// Adds the name, then the flag.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_unbindefault);

				setter.Add(objname);
				setter.Add(futureonly);
			}


			/// <summary>
			/// Only the flag gets a default: false with the text NULL.
			/// </summary>
			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_unbindefault);

				setter.SetValue(futureonly, false, "NULL");
			}


			/// <summary>
			/// The name is N-quoted, and the flag uses its shared strategy.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_unbindefault);

				setter.SetValue(objname, Strategies.NQuoted);
				setter.SetValue(futureonly, Strategies.FutureOnlyHandling);
			}


		}


		public static class sp_rename
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_rename");
			public static readonly SPParameterInfo<string> objname = new SPParameterInfo<string>(Indexes.objname, Dictionary, "@objname ");
			public static readonly SPParameterInfo<string> newname = new SPParameterInfo<string>(Indexes.newname, Dictionary, "@newname ");
			/// <summary>
			/// The type is RenameObjectTypes, so the object type is chosen from that enum rather
			/// than from free text.
			/// </summary>
			public static readonly SPParameterInfo<Procedures.Enums.RenameObjectTypes> objtype = new SPParameterInfo<Procedures.Enums.RenameObjectTypes>(Indexes.objtype, Dictionary, "@objtype ");



			/// <summary>
			/// Holds 26, 51 and 70.
			/// </summary>
			private static class Indexes
			{
				public const short objname = 26;
				public const short newname = 51;
				public const short objtype = 70;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_rename);

				setter.Add(objname);
				setter.Add(newname);
				setter.Add(objtype);
			}


			/// <summary>
			/// The typed default is the None member, with the text NULL. Both names have no
			/// default.
			/// </summary>
			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_rename);

				setter.SetValue(objtype, Procedures.Enums.RenameObjectTypes.None, "NULL");
			}


			/// <summary>
			/// RenameObjectTypeHandling renders the enum, and the two names are N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_rename);

				setter.SetValue(objname, Strategies.NQuoted);
				setter.SetValue(newname, Strategies.NQuoted);
				setter.SetValue(objtype, Strategies.RenameObjectTypeHandling);
			}


		}


		public static class sp_fulltext_column
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_fulltext_column");
			public static readonly SPParameterInfo<string> tabname = new SPParameterInfo<string>(Indexes.tabname, Dictionary, "@tabname");
			public static readonly SPParameterInfo<string> colname = new SPParameterInfo<string>(Indexes.colname, Dictionary, "@colname");
			public static readonly SPParameterInfo<Procedures.Enums.FullTextColumnActions> action = new SPParameterInfo<Procedures.Enums.FullTextColumnActions>(Indexes.action, Dictionary, "@action");
			/// <summary>
			/// Uses the nullable type LanguageLCID? so that null is a valid typed value.
			/// FillDefault relies on this for its default.
			/// </summary>
			public static readonly SPParameterInfo<Interfaces.Utils.Languages.LanguageLCID?> language = new SPParameterInfo<Interfaces.Utils.Languages.LanguageLCID?>(Indexes.language, Dictionary, "@language");
			public static readonly SPParameterInfo<string> type_colname = new SPParameterInfo<string>(Indexes.type_colname, Dictionary, "@type_colname");



			/// <summary>
			/// Holds five indexes, from 35 to 90.
			/// </summary>
			private static class Indexes
			{
				public const short tabname = 35;
				public const short colname = 59;
				public const short action = 76;
				public const short language = 85;
				public const short type_colname = 90;
			}


			/// <summary>
			/// Adds all five parameters, in declaration order.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_fulltext_column);

				setter.Add(tabname);
				setter.Add(colname);
				setter.Add(action);
				setter.Add(language);
				setter.Add(type_colname);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_fulltext_column);

				setter.SetValue(language, null, "NULL");
				setter.SetValue(type_colname, null, "NULL");
			}


			/// <summary>
			/// The action and the language each have a dedicated strategy, and the three strings
			/// are N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_fulltext_column);

				setter.SetValue(tabname, Strategies.NQuoted);
				setter.SetValue(colname, Strategies.NQuoted);
				setter.SetValue(action, Strategies.FullTextColumnActionHandling);
				setter.SetValue(language, Strategies.FullTextColumnLanguageHandling);
				setter.SetValue(type_colname, Strategies.NQuoted);
			}


		}


		/// <summary>
		/// A single N-quoted role name with no default.
		/// </summary>
		public static class sp_dropapprole
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_dropapprole");
			/// <summary>
			/// It has index 12; the rolename field of sp_addapprole is a separate object with index
			/// 2.
			/// </summary>
			public static readonly SPParameterInfo<string> rolename = new SPParameterInfo<string>(Indexes.rolename, Dictionary, "@rolename");



			private static class Indexes
			{
				public const short rolename = 12;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_dropapprole);

				setter.Add(rolename);
			}


			/// <summary>
			/// Sets no default.
			/// </summary>
			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_dropapprole);

			}


			/// <summary>
			/// The role name is N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_dropapprole);

				setter.SetValue(rolename, Strategies.NQuoted);
			}


		}


		/// <summary>
		/// A name pattern, an enum option name and a short option value. None of them has a
		/// default.
		/// </summary>
		public static class sp_tableoption
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_tableoption");
			public static readonly SPParameterInfo<string> TableNamePattern = new SPParameterInfo<string>(Indexes.TableNamePattern, Dictionary, "@TableNamePattern ");
			public static readonly SPParameterInfo<Procedures.Enums.TableOptions> OptionName = new SPParameterInfo<Procedures.Enums.TableOptions>(Indexes.OptionName, Dictionary, "@OptionName ");
			/// <summary>
			/// The value is typed short, not bool. TableOptionValueHandling, rather than a bool
			/// strategy, decides its rendering.
			/// </summary>
			public static readonly SPParameterInfo<short> OptionValue = new SPParameterInfo<short>(Indexes.OptionValue, Dictionary, "@OptionValue ");



			/// <summary>
			/// Holds 29, 53 and 72.
			/// </summary>
			private static class Indexes
			{
				public const short TableNamePattern = 29;
				public const short OptionName = 53;
				public const short OptionValue = 72;
			}


			/// <summary>
			/// Adds all three parameters in index order.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_tableoption);

				setter.Add(TableNamePattern);
				setter.Add(OptionName);
				setter.Add(OptionValue);
			}


			/// <summary>
			/// No default is set, so all three parameters stay without one.
			/// </summary>
			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_tableoption);

			}


			/// <summary>
			/// Only the pattern is N-quoted; the option name and option value each get their own
			/// strategy.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_tableoption);

				setter.SetValue(TableNamePattern, Strategies.NQuoted);
				setter.SetValue(OptionName, Strategies.TableOptionHandling);
				setter.SetValue(OptionValue, Strategies.TableOptionValueHandling);
			}


		}


		/// <summary>
		/// A single N-quoted role name with no default.
		/// </summary>
		public static class sp_droprole
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_droprole");
			/// <summary>
			/// Index 14.
			/// </summary>
			public static readonly SPParameterInfo<string> rolename = new SPParameterInfo<string>(Indexes.rolename, Dictionary, "@rolename");



			private static class Indexes
			{
				public const short rolename = 14;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_droprole);

				setter.Add(rolename);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_droprole);

			}


			/// <summary>
			/// The role name is N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_droprole);

				setter.SetValue(rolename, Strategies.NQuoted);
			}


		}


		/// <summary>
		/// A property name and three type/name pairs, one pair per level. Every pair has a default.
		/// </summary>
		public static class sp_dropextendedproperty
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_dropextendedproperty");
			public static readonly SPParameterInfo<string> name = new SPParameterInfo<string>(Indexes.name, Dictionary, "@name");
			/// <summary>
			/// Each level has its own enum type, EPLevel0Types through EPLevel2Types. The same
			/// three enums appear in the add and update procedures.
			/// </summary>
			public static readonly SPParameterInfo<Procedures.Enums.EPLevel0Types> level0type = new SPParameterInfo<Procedures.Enums.EPLevel0Types>(Indexes.level0type, Dictionary, "@level0type");
			public static readonly SPParameterInfo<string> level0name = new SPParameterInfo<string>(Indexes.level0name, Dictionary, "@level0name");
			public static readonly SPParameterInfo<Procedures.Enums.EPLevel1Types> level1type = new SPParameterInfo<Procedures.Enums.EPLevel1Types>(Indexes.level1type, Dictionary, "@level1type");
			public static readonly SPParameterInfo<string> level1name = new SPParameterInfo<string>(Indexes.level1name, Dictionary, "@level1name");
			public static readonly SPParameterInfo<Procedures.Enums.EPLevel2Types> level2type = new SPParameterInfo<Procedures.Enums.EPLevel2Types>(Indexes.level2type, Dictionary, "@level2type");
			public static readonly SPParameterInfo<string> level2name = new SPParameterInfo<string>(Indexes.level2name, Dictionary, "@level2name");



			/// <summary>
			/// Holds seven indexes, from 34 up to 97, in declaration order.
			/// </summary>
			private static class Indexes
			{
				public const short name = 34;
				public const short level0type = 58;
				public const short level0name = 75;
				public const short level1type = 84;
				public const short level1name = 89;
				public const short level2type = 94;
				public const short level2name = 97;
			}


			/// <summary>
			/// Adds the name and then each level's type before its name, levels 0 to 2.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_dropextendedproperty);

				setter.Add(name);
				setter.Add(level0type);
				setter.Add(level0name);
				setter.Add(level1type);
				setter.Add(level1name);
				setter.Add(level2type);
				setter.Add(level2name);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_dropextendedproperty);

				// default(...) gives the enum's zero value, whichever member that is, or an
				// unnamed value if none is zero. It is paired with the text NULL.
				setter.SetValue(level0type, default(Procedures.Enums.EPLevel0Types), "NULL");
				setter.SetValue(level0name, null, "NULL");
				setter.SetValue(level1type, default(Procedures.Enums.EPLevel1Types), "NULL");
				setter.SetValue(level1name, null, "NULL");
				setter.SetValue(level2type, default(Procedures.Enums.EPLevel2Types), "NULL");
				setter.SetValue(level2name, null, "NULL");
			}


			/// <summary>
			/// The level type parameters use the three strategies in Strategies.ExtendedProperty,
			/// and the names are N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_dropextendedproperty);

				setter.SetValue(name, Strategies.NQuoted);
				setter.SetValue(level0type, Strategies.ExtendedProperty.Level0Type);
				setter.SetValue(level0name, Strategies.NQuoted);
				setter.SetValue(level1type, Strategies.ExtendedProperty.Level1Type);
				setter.SetValue(level1name, Strategies.NQuoted);
				setter.SetValue(level2type, Strategies.ExtendedProperty.Level2Type);
				setter.SetValue(level2name, Strategies.NQuoted);
			}


		}


		public static class sp_addextendedproperty
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_addextendedproperty");
			public static readonly SPParameterInfo<string> name = new SPParameterInfo<string>(Indexes.name, Dictionary, "@name");
			/// <summary>
			/// The value is typed string, yet FillHandling gives it AsIs rather than NQuoted.
			/// </summary>
			public static readonly SPParameterInfo<string> value = new SPParameterInfo<string>(Indexes.value, Dictionary, "@value");
			public static readonly SPParameterInfo<Procedures.Enums.EPLevel0Types> level0type = new SPParameterInfo<Procedures.Enums.EPLevel0Types>(Indexes.level0type, Dictionary, "@level0type");
			public static readonly SPParameterInfo<string> level0name = new SPParameterInfo<string>(Indexes.level0name, Dictionary, "@level0name");
			public static readonly SPParameterInfo<Procedures.Enums.EPLevel1Types> level1type = new SPParameterInfo<Procedures.Enums.EPLevel1Types>(Indexes.level1type, Dictionary, "@level1type");
			public static readonly SPParameterInfo<string> level1name = new SPParameterInfo<string>(Indexes.level1name, Dictionary, "@level1name");
			public static readonly SPParameterInfo<Procedures.Enums.EPLevel2Types> level2type = new SPParameterInfo<Procedures.Enums.EPLevel2Types>(Indexes.level2type, Dictionary, "@level2type");
			public static readonly SPParameterInfo<string> level2name = new SPParameterInfo<string>(Indexes.level2name, Dictionary, "@level2name");



			/// <summary>
			/// Holds eight indexes, from 32 to 98.
			/// </summary>
			private static class Indexes
			{
				public const short name = 32;
				public const short value = 56;
				public const short level0type = 73;
				public const short level0name = 82;
				public const short level1type = 87;
				public const short level1name = 92;
				public const short level2type = 95;
				public const short level2name = 98;
			}


			/// <summary>
			/// Adds the name, then the value, then the three type/name pairs in level order.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addextendedproperty);

				setter.Add(name);
				setter.Add(value);
				setter.Add(level0type);
				setter.Add(level0name);
				setter.Add(level1type);
				setter.Add(level1name);
				setter.Add(level2type);
				setter.Add(level2name);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addextendedproperty);

				setter.SetValue(value, null, "NULL");
				setter.SetValue(level0type, default(Procedures.Enums.EPLevel0Types), "NULL");
				setter.SetValue(level0name, null, "NULL");
				setter.SetValue(level1type, default(Procedures.Enums.EPLevel1Types), "NULL");
				setter.SetValue(level1name, null, "NULL");
				setter.SetValue(level2type, default(Procedures.Enums.EPLevel2Types), "NULL");
				setter.SetValue(level2name, null, "NULL");
			}


			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addextendedproperty);

				setter.SetValue(name, Strategies.NQuoted);
				// Of the three extended-property classes, this one and sp_updateextendedproperty
				// use AsIs for @value.
				setter.SetValue(value, Strategies.AsIs);
				setter.SetValue(level0type, Strategies.ExtendedProperty.Level0Type);
				setter.SetValue(level0name, Strategies.NQuoted);
				setter.SetValue(level1type, Strategies.ExtendedProperty.Level1Type);
				setter.SetValue(level1name, Strategies.NQuoted);
				setter.SetValue(level2type, Strategies.ExtendedProperty.Level2Type);
				setter.SetValue(level2name, Strategies.NQuoted);
			}


		}


		public static class sp_settriggerorder
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_settriggerorder");
			public static readonly SPParameterInfo<string> triggername = new SPParameterInfo<string>(Indexes.triggername, Dictionary, "@triggername ");
			public static readonly SPParameterInfo<Procedures.Enums.SetTriggerOrders> order = new SPParameterInfo<Procedures.Enums.SetTriggerOrders>(Indexes.order, Dictionary, "@order ");
			/// <summary>
			/// The type Interfaces.Enums.EventTypes comes from a different namespace than the
			/// procedure enums. SetTriggerOrderEventHandling renders it.
			/// </summary>
			public static readonly SPParameterInfo<Interfaces.Enums.EventTypes> stmttype = new SPParameterInfo<Interfaces.Enums.EventTypes>(Indexes.stmttype, Dictionary, "@stmttype ");
			/// <summary>
			/// The @ prefix lets the keyword namespace serve as the field name.
			/// </summary>
			public static readonly SPParameterInfo<Procedures.Enums.SetTriggerOrderNamespaces> @namespace = new SPParameterInfo<Procedures.Enums.SetTriggerOrderNamespaces>(Indexes.@namespace, Dictionary, "@namespace ");



			/// <summary>
			/// Holds 28, 52, 71 and 78.
			/// </summary>
			private static class Indexes
			{
				public const short triggername = 28;
				public const short order = 52;
				public const short stmttype = 71;
				public const short @namespace = 78;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_settriggerorder);

				setter.Add(triggername);
				setter.Add(order);
				setter.Add(stmttype);
				// The condition given here is repeated in FillDefault and FillHandling, so the
				// default and the strategy for @namespace are registered under the same condition
				// as the parameter itself.
				setter.Add(conditions.All.More9, @namespace);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_settriggerorder);

				// The conditional overload takes the condition first, then the parameter, the
				// typed default None and the text NULL.
				setter.SetValue(conditions.All.More9, @namespace, Procedures.Enums.SetTriggerOrderNamespaces.None, "NULL");
			}


			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_settriggerorder);

				setter.SetValue(triggername, Strategies.NQuoted);
				setter.SetValue(order, Strategies.SetTriggerOrderHandling);
				setter.SetValue(stmttype, Strategies.SetTriggerOrderEventHandling);
				// Matches the condition in Fill; changing it in one of the three methods but not
				// the others would register the handling under a different condition from the
				// parameter.
				setter.SetValue(conditions.All.More9, @namespace, Strategies.SetTriggerOrderNamespaceHandling);
			}


		}


		/// <summary>
		/// A name pattern, an enum option name and a bool option value. None of them has a default.
		/// </summary>
		public static class sp_indexoption
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_indexoption");
			public static readonly SPParameterInfo<string> IndexNamePattern = new SPParameterInfo<string>(Indexes.IndexNamePattern, Dictionary, "@IndexNamePattern ");
			public static readonly SPParameterInfo<Procedures.Enums.IndexOptions> OptionName = new SPParameterInfo<Procedures.Enums.IndexOptions>(Indexes.OptionName, Dictionary, "@OptionName ");
			/// <summary>
			/// The value is typed bool here, unlike sp_tableoption's short. It is handled by
			/// BoolHandling with four value types.
			/// </summary>
			public static readonly SPParameterInfo<bool> OptionValue = new SPParameterInfo<bool>(Indexes.OptionValue, Dictionary, "@OptionValue ");



			/// <summary>
			/// Holds 21, 50 and 69.
			/// </summary>
			private static class Indexes
			{
				public const short IndexNamePattern = 21;
				public const short OptionName = 50;
				public const short OptionValue = 69;
			}


			/// <summary>
			/// Adds all three parameters.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_indexoption);

				setter.Add(IndexNamePattern);
				setter.Add(OptionName);
				setter.Add(OptionValue);
			}


			/// <summary>
			/// Sets no default.
			/// </summary>
			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_indexoption);

			}


			/// <summary>
			/// The option value's strategy is built per call from a list of value types, not taken
			/// from a shared field.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_indexoption);

				setter.SetValue(IndexNamePattern, Strategies.NQuoted);
				setter.SetValue(OptionName, Strategies.IndexOptionHandling);
				// The array lists OnOffQuoted, TrueFalseQuoted, YesNoQuoted and NumberQuoted in
				// that order, and a new array is created each time this method runs.
				setter.SetValue(OptionValue, Strategies.BoolHandling(new Procedures.BoolValueTypes[] { Procedures.BoolValueTypes.OnOffQuoted, Procedures.BoolValueTypes.TrueFalseQuoted, Procedures.BoolValueTypes.YesNoQuoted, Procedures.BoolValueTypes.NumberQuoted }));
			}


		}


		public static class sp_executesql
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_executesql");
			public static readonly SPParameterInfo<string> stmt = new SPParameterInfo<string>(Indexes.stmt, Dictionary, "@stmt");
			/// <summary>
			/// The @ prefix lets params, a C# keyword, be used as the field name.
			/// </summary>
			public static readonly SPParameterInfo<string> @params = new SPParameterInfo<string>(Indexes.@params, Dictionary, "@params");



			/// <summary>
			/// Holds 36 and 60.
			/// </summary>
			private static class Indexes
			{
				public const short stmt = 36;
				public const short @params = 60;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_executesql);

				setter.Add(stmt);
				setter.Add(@params);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_executesql);

				setter.SetValue(@params, null, "NULL");
			}


			/// <summary>
			/// Both strings are N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_executesql);

				setter.SetValue(stmt, Strategies.NQuoted);
				setter.SetValue(@params, Strategies.NQuoted);
			}


		}


		/// <summary>
		/// Two N-quoted names, with no defaults.
		/// </summary>
		public static class sp_droprolemember
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_droprolemember");
			public static readonly SPParameterInfo<string> rolename = new SPParameterInfo<string>(Indexes.rolename, Dictionary, "@rolename");
			/// <summary>
			/// The indexes of this class, 15 and 47, differ from those of sp_addrolemember, 5 and
			/// 41.
			/// </summary>
			public static readonly SPParameterInfo<string> membername = new SPParameterInfo<string>(Indexes.membername, Dictionary, "@membername");



			private static class Indexes
			{
				public const short rolename = 15;
				public const short membername = 47;
			}


			/// <summary>
			/// Adds the role name, then the member name.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_droprolemember);

				setter.Add(rolename);
				setter.Add(membername);
			}


			/// <summary>
			/// Neither parameter gets a default.
			/// </summary>
			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_droprolemember);

			}


			/// <summary>
			/// Both names are N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_droprolemember);

				setter.SetValue(rolename, Strategies.NQuoted);
				setter.SetValue(membername, Strategies.NQuoted);
			}


		}


		/// <summary>
		/// A login name followed by two optional N-quoted strings.
		/// </summary>
		public static class sp_adduser
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_adduser");
			public static readonly SPParameterInfo<string> loginame = new SPParameterInfo<string>(Indexes.loginame, Dictionary, "@loginame");
			public static readonly SPParameterInfo<string> name_in_db = new SPParameterInfo<string>(Indexes.name_in_db, Dictionary, "@name_in_db");
			/// <summary>
			/// The group name is the third parameter, with index 63.
			/// </summary>
			public static readonly SPParameterInfo<string> grpname = new SPParameterInfo<string>(Indexes.grpname, Dictionary, "@grpname");



			/// <summary>
			/// Holds 7, 43 and 63.
			/// </summary>
			private static class Indexes
			{
				public const short loginame = 7;
				public const short name_in_db = 43;
				public const short grpname = 63;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_adduser);

				setter.Add(loginame);
				setter.Add(name_in_db);
				setter.Add(grpname);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_adduser);

				setter.SetValue(name_in_db, null, "NULL");
				setter.SetValue(grpname, null, "NULL");
			}


			/// <summary>
			/// All three parameters are N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_adduser);

				setter.SetValue(loginame, Strategies.NQuoted);
				setter.SetValue(name_in_db, Strategies.NQuoted);
				setter.SetValue(grpname, Strategies.NQuoted);
			}


		}


		/// <summary>
		/// Two N-quoted names, with no defaults.
		/// </summary>
		public static class sp_addrolemember
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_addrolemember");
			public static readonly SPParameterInfo<string> rolename = new SPParameterInfo<string>(Indexes.rolename, Dictionary, "@rolename");
			/// <summary>
			/// Index 41; the membername field of sp_droprolemember is a separate object with index
			/// 47.
			/// </summary>
			public static readonly SPParameterInfo<string> membername = new SPParameterInfo<string>(Indexes.membername, Dictionary, "@membername");



			private static class Indexes
			{
				public const short rolename = 5;
				public const short membername = 41;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addrolemember);

				setter.Add(rolename);
				setter.Add(membername);
			}


			/// <summary>
			/// Leaves both parameters without a default.
			/// </summary>
			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addrolemember);

			}


			/// <summary>
			/// Both names are N-quoted.
			/// </summary>
			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addrolemember);

				setter.SetValue(rolename, Strategies.NQuoted);
				setter.SetValue(membername, Strategies.NQuoted);
			}


		}


		public static class sp_addtype
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_addtype");
			public static readonly SPParameterInfo<string> typename = new SPParameterInfo<string>(Indexes.typename, Dictionary, "@typename");
			public static readonly SPParameterInfo<string> phystype = new SPParameterInfo<string>(Indexes.phystype, Dictionary, "@phystype");
			/// <summary>
			/// A bool parameter whose default and rendering both differ from the other bool flags
			/// in this file.
			/// </summary>
			public static readonly SPParameterInfo<bool> nulltype = new SPParameterInfo<bool>(Indexes.nulltype, Dictionary, "@nulltype");
			public static readonly SPParameterInfo<string> owner = new SPParameterInfo<string>(Indexes.owner, Dictionary, "@owner");



			/// <summary>
			/// Holds 6, 42, 62 and 77.
			/// </summary>
			private static class Indexes
			{
				public const short typename = 6;
				public const short phystype = 42;
				public const short nulltype = 62;
				public const short owner = 77;
			}


			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addtype);

				setter.Add(typename);
				setter.Add(phystype);
				setter.Add(nulltype);
				// The same condition appears in FillDefault and FillHandling, so @owner's default
				// and strategy are registered under it as well.
				setter.Add(conditions.ExceptAzure.Only8, owner);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addtype);

				// The typed default true is paired with the text 'NULL', a quoted literal, rather
				// than the bare NULL used everywhere else in the file.
				setter.SetValue(nulltype, true, "'NULL'");
				// The conditional overload puts the condition first, then the parameter, the null
				// default and the text.
				setter.SetValue(conditions.ExceptAzure.Only8, owner, null, "NULL");
			}


			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addtype);

				setter.SetValue(typename, Strategies.NQuoted);
				// This is the only use of Strategies.Quoted in the file.
				setter.SetValue(phystype, Strategies.Quoted);
				setter.SetValue(nulltype, Strategies.NullTypeHandling);
				// The condition matches the one in Fill.
				setter.SetValue(conditions.ExceptAzure.Only8, owner, Strategies.NQuoted);
			}


		}


		/// <summary>
		/// Has the same parameter layout as sp_addextendedproperty: a name, a value and three level
		/// type/name pairs.
		/// </summary>
		public static class sp_updateextendedproperty
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_updateextendedproperty");
			public static readonly SPParameterInfo<string> name = new SPParameterInfo<string>(Indexes.name, Dictionary, "@name");
			/// <summary>
			/// Typed string, but rendered AsIs by FillHandling.
			/// </summary>
			public static readonly SPParameterInfo<string> value = new SPParameterInfo<string>(Indexes.value, Dictionary, "@value");
			public static readonly SPParameterInfo<Procedures.Enums.EPLevel0Types> level0type = new SPParameterInfo<Procedures.Enums.EPLevel0Types>(Indexes.level0type, Dictionary, "@level0type");
			public static readonly SPParameterInfo<string> level0name = new SPParameterInfo<string>(Indexes.level0name, Dictionary, "@level0name");
			public static readonly SPParameterInfo<Procedures.Enums.EPLevel1Types> level1type = new SPParameterInfo<Procedures.Enums.EPLevel1Types>(Indexes.level1type, Dictionary, "@level1type");
			public static readonly SPParameterInfo<string> level1name = new SPParameterInfo<string>(Indexes.level1name, Dictionary, "@level1name");
			public static readonly SPParameterInfo<Procedures.Enums.EPLevel2Types> level2type = new SPParameterInfo<Procedures.Enums.EPLevel2Types>(Indexes.level2type, Dictionary, "@level2type");
			public static readonly SPParameterInfo<string> level2name = new SPParameterInfo<string>(Indexes.level2name, Dictionary, "@level2name");



			/// <summary>
			/// Holds eight indexes, from 33 to 99. Each is one above the matching index of
			/// sp_addextendedproperty.
			/// </summary>
			private static class Indexes
			{
				public const short name = 33;
				public const short value = 57;
				public const short level0type = 74;
				public const short level0name = 83;
				public const short level1type = 88;
				public const short level1name = 93;
				public const short level2type = 96;
				public const short level2name = 99;
			}


			/// <summary>
			/// Adds the parameters in the same order as the add procedure.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_updateextendedproperty);

				setter.Add(name);
				setter.Add(value);
				setter.Add(level0type);
				setter.Add(level0name);
				setter.Add(level1type);
				setter.Add(level1name);
				setter.Add(level2type);
				setter.Add(level2name);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_updateextendedproperty);

				setter.SetValue(value, null, "NULL");
				setter.SetValue(level0type, default(Procedures.Enums.EPLevel0Types), "NULL");
				setter.SetValue(level0name, null, "NULL");
				setter.SetValue(level1type, default(Procedures.Enums.EPLevel1Types), "NULL");
				setter.SetValue(level1name, null, "NULL");
				setter.SetValue(level2type, default(Procedures.Enums.EPLevel2Types), "NULL");
				setter.SetValue(level2name, null, "NULL");
			}


			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_updateextendedproperty);

				setter.SetValue(name, Strategies.NQuoted);
				setter.SetValue(value, Strategies.AsIs);
				setter.SetValue(level0type, Strategies.ExtendedProperty.Level0Type);
				setter.SetValue(level0name, Strategies.NQuoted);
				setter.SetValue(level1type, Strategies.ExtendedProperty.Level1Type);
				setter.SetValue(level1name, Strategies.NQuoted);
				setter.SetValue(level2type, Strategies.ExtendedProperty.Level2Type);
				setter.SetValue(level2name, Strategies.NQuoted);
			}


		}


		public static class sp_addlogin
		{


			public static readonly SPParameterInfoDictionary Dictionary = new SPParameterInfoDictionary("Parameters for sp_addlogin");
			public static readonly SPParameterInfo<string> loginame = new SPParameterInfo<string>(Indexes.loginame, Dictionary, "@loginame");
			public static readonly SPParameterInfo<string> passwd = new SPParameterInfo<string>(Indexes.passwd, Dictionary, "@passwd");
			public static readonly SPParameterInfo<string> defdb = new SPParameterInfo<string>(Indexes.defdb, Dictionary, "@defdb");
			public static readonly SPParameterInfo<string> deflanguage = new SPParameterInfo<string>(Indexes.deflanguage, Dictionary, "@deflanguage");
			public static readonly SPParameterInfo<byte[]> sid = new SPParameterInfo<byte[]>(Indexes.sid, Dictionary, "@sid");
			/// <summary>
			/// The type PasswordEncryptionOptions includes a member named Null, which FillDefault
			/// uses as the typed default.
			/// </summary>
			public static readonly SPParameterInfo<Procedures.Enums.PasswordEncryptionOptions> encryptopt = new SPParameterInfo<Procedures.Enums.PasswordEncryptionOptions>(Indexes.encryptopt, Dictionary, "@encryptopt");



			/// <summary>
			/// Holds six indexes, from 3 to 91.
			/// </summary>
			private static class Indexes
			{
				public const short loginame = 3;
				public const short passwd = 39;
				public const short defdb = 61;
				public const short deflanguage = 79;
				public const short sid = 86;
				public const short encryptopt = 91;
			}


			/// <summary>
			/// Adds all six parameters in index order.
			/// </summary>
			internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, ICommonParameterSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addlogin);

				setter.Add(loginame);
				setter.Add(passwd);
				setter.Add(defdb);
				setter.Add(deflanguage);
				setter.Add(sid);
				setter.Add(encryptopt);
			}


			internal static void FillDefault<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterDefaultValueSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addlogin);

				setter.SetValue(passwd, null, "NULL");
				setter.SetValue(defdb, null, "NULL");
				setter.SetValue(deflanguage, null, "NULL");
				// The byte array default is null.
				setter.SetValue(sid, null, "NULL");
				// Unlike the extended-property enums, this default names a member, Null, instead
				// of using default(...).
				setter.SetValue(encryptopt, Procedures.Enums.PasswordEncryptionOptions.Null, "NULL");
			}


			internal static void FillHandling<TDvsr>(IDivisorConditions<TDvsr> conditions, Quest.Schema.Common.Base.ISetGeneratorFiller<ProcedureInfo, IParameterValueHandlingSetter<TDvsr>> generator) where TDvsr : Divisor
			{
				var setter = generator.GetSetter(Proc.Infos.sp_addlogin);

				setter.SetValue(loginame, Strategies.NQuoted);
				setter.SetValue(passwd, Strategies.NQuoted);
				setter.SetValue(defdb, Strategies.NQuoted);
				setter.SetValue(deflanguage, Strategies.NQuoted);
				setter.SetValue(sid, Strategies.SIDHandling);
				setter.SetValue(encryptopt, Strategies.EncryptionOptionHandling);
			}


		}


	}


}
