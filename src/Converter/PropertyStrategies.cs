/*
 * Turns changed object properties into SQL Server script actions during action conversion. Each
 * handler gets the property value, the ActionOwner (cast to DDLPropActionEdit where object levels
 * are needed) and the ConvertContext. A handler either builds a system stored procedure call
 * through context.GenerateProcedureParameterList and StoredProcedure.GenerateAndSave, or creates
 * new action edits and saves them under the owner or the action. Returning SkipCommon stops the
 * shared common handling from also scripting the property; DoCommon lets it run. IndexOption and
 * TableOption are factories that return handlers bound to one option, and the statistics handlers
 * all route through one routine that moves statistics properties into a separate Alter action.
 */
using System;
using Quest.Schema.Common.Actions.Declarations.ActionConverter;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.ObjectProperties.PropertyValues;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.MSSQL.Actions.ActionEdits;
using Quest.Schema.MSSQL.Interfaces;
using Quest.Schema.MSSQL.Interfaces.ActionConverter;
using Quest.Schema.MSSQL.Interfaces.ActionConverter.Converter;
using Quest.Schema.MSSQL.Interfaces.Actions.SetSessionOption;
using Quest.Schema.MSSQL.Interfaces.Actions.SetSessionOption.Options;
using Quest.Schema.MSSQL.Interfaces.Enums;
using Quest.Schema.MSSQL.Interfaces.SQLOptions;
using Quest.Schema.MSSQL.ActionConverter.Procedures;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Enums;
using Quest.Schema.MSSQL.Interfaces.Utils.Classes;
using Quest.Shared.Decorators.Values;
using Quest.Shared.MSSQL.Helper;
using System.Linq;

namespace Quest.Schema.MSSQL.ActionConverter.Converter
{
	internal
	abstract class PropertyStrategies : HandlingPropertyStrategies<ConvertContext>
	{
		#region static members

		#region top level objects

		/// <summary>
		/// Emits an ALTER AUTHORIZATION action instead of the common property script. The object
		/// path is rebuilt so that its last level keeps its name but takes the type index resolved
		/// by the descriptor for the owner's TypeIndex. The principal path keeps its name but gets
		/// one of two fixed type indexes, chosen by whether BeginTreeLevel is above 3.
		/// </summary>
		public static SavingActionPropertyStatuses AuthorizationPrincipal(IPropertyValue<SearchLevels> value, ActionOwner owner, ConvertContext context)
		{
			var action = (AlterAuthorizationActionEdit)owner.CreateActionEdit(ScriptActions.Infos.AlterAuthorization);
			var oldAction = (DDLPropActionEdit)owner;
			var descriptor = ObjectClassHelper.GetDescriptor(oldAction.TypeIndex);
			int objTypeIndex = descriptor.ResolveTypeIndex(oldAction.TypeIndex);
			// The new last level is built on the result of Clone() rather than on oldAction.Obj,
			// so the owner's own path is not edited through this variable.
			var newObj = oldAction.Obj.Clone();
			string index = newObj.LastLevel.Index;
			newObj.RemoveLastLevel();
			newObj.Add(index, objTypeIndex);
			action.SetObject(newObj);
			// The value is cast to SearchLevels<string>; any other SearchLevels subtype makes the
			// cast throw InvalidCastException.
			var principal = ((SearchLevels<string>)value.Value).Clone();
			string principalIndex = principal.LastLevel.Index;
			// For example, a principal path with BeginTreeLevel 4 gets 538968064, and one with
			// BeginTreeLevel 3 gets 537133056.
			int principalTypeIndex = principal.BeginTreeLevel > 3 ? 538968064 : 537133056;
			principal.RemoveLastLevel();
			principal.Add(principalIndex, principalTypeIndex);
			action.SetPrincipal(principal);
			owner.SaveAction(action);
			return SavingActionPropertyStatuses.SkipCommon;
		}

		/// <summary>
		/// ANSI_NULLS and QUOTED_IDENTIFIER are scripted as their own SET session option actions,
		/// using the cached value decorator.
		/// </summary>
		public static SavingActionPropertyStatuses AnsiNulls(IPropertyValue<bool> value, ActionOwner owner, ConvertContext context)
		{
			return SetSessionOptionCached(owner, value, SessionOptions.Infos.AnsiNulls);
		}

		public static SavingActionPropertyStatuses QuotedIdentifier(IPropertyValue<bool> value, ActionOwner owner, ConvertContext context)
		{
			return SetSessionOptionCached(owner, value, SessionOptions.Infos.QuotedIdentifier);
		}

		#endregion

		#region Index

		/// <summary>
		/// Returns a handler bound to one IndexOptions value, so a single factory serves every
		/// boolean index option by calling sp_indexoption with the full bracketed multi-part index
		/// name, the option and the boolean value.
		/// </summary>
		public static SavingActionPropertyPreHandling<bool, ConvertContext> IndexOption(IndexOptions options)
		{
			return delegate(IPropertyValue<bool> value, ActionOwner owner, ConvertContext context) {
				var action = (DDLPropActionEdit) owner;
				var levels = action.GetStrongSearchLevels();
				var proc = context.GenerateProcedureParameterList(Proc.Infos.sp_indexoption);
				proc.AddParameter(Params.sp_indexoption.IndexNamePattern, SQLServerHelper.BrackedName.GetMultiName(levels.Indexes));
				proc.AddParameter(Params.sp_indexoption.OptionName, options);
				proc.AddParameter(Params.sp_indexoption.OptionValue, value.Value);
				StoredProcedure.GenerateAndSave(owner, proc);
				return SavingActionPropertyStatuses.SkipCommon;
			};
		}

		#endregion

		#region Table

		/// <summary>
		/// Returns a handler bound to one TableOptions value that calls sp_tableoption with the
		/// bracketed table name, the option and a short value. The type argument T must match the
		/// option: it must be bool for the four flag options, and it must be convertible to Int16
		/// for TextInRow.
		/// </summary>
		public static SavingActionPropertyPreHandling<T, ConvertContext> TableOption<T>(TableOptions options)
		{
			return delegate(IPropertyValue<T> value, ActionOwner owner, ConvertContext context) {
				var action = (DDLPropActionEdit) owner;
				var levels = action.GetStrongSearchLevels();
				var proc = context.GenerateProcedureParameterList(Proc.Infos.sp_tableoption);
				proc.AddParameter(Params.sp_tableoption.TableNamePattern, SQLServerHelper.BrackedName.GetMultiName(levels.Indexes));
				proc.AddParameter(Params.sp_tableoption.OptionName, options);
				short optionValue;
				switch (options)
				{
					case TableOptions.TableLockOnBulkLoad:
					case TableOptions.InsertRowLock:
					case TableOptions.LargeValueTypesOutOfRow:
					case TableOptions.VardecimalStorageFormat:
						// The double cast through object unboxes the generic value, so a T other
						// than bool throws InvalidCastException here. True maps to 1 and false
						// maps to 0.
						optionValue = (bool)(object)value.Value ? (short)1 : (short)0;
						break;
					case TableOptions.TextInRow:
						// TextInRow passes a number, for example 256 stays 256. A numeric value
						// outside the Int16 range, such as 40000, makes Convert.ToInt16 throw
						// OverflowException.
						optionValue = Convert.ToInt16(value.Value);
						break;
					default:
						// Any other option has no mapping to a value and stops conversion with an
						// exception.
						throw new ApplicationException("Wrong logical branch");
				}
				proc.AddParameter(Params.sp_tableoption.OptionValue, optionValue);
				StoredProcedure.GenerateAndSave(owner, proc);
				return SavingActionPropertyStatuses.SkipCommon;
			};
		}

		#endregion

		#region common

		/// <summary>
		/// Scripts a rename as an sp_rename call. The strong type index of the last path level
		/// selects both the objtype argument and how much of the path goes into objname.
		/// </summary>
		public static SavingActionPropertyStatuses Rename(IPropertyValue<string> value, ActionOwner owner, ConvertContext context)
		{
			var action = (DDLPropActionEdit)owner;
			var levels = action.GetStrongSearchLevels();
			var proc = context.GenerateProcedureParameterList(Proc.Infos.sp_rename);
			switch (levels.LastLevelStrongTypeIndex)
			{
				// For this type index, objname is only the bare last name, not a multi-part name.
				case 589824:
					proc.AddParameter(Params.sp_rename.objtype, RenameObjectTypes.DATABASE);
					proc.AddParameter(Params.sp_rename.objname, levels.LastLevel.Index);
					break;
				case 12582912:
					proc.AddParameter(Params.sp_rename.objtype, RenameObjectTypes.INDEX);
					proc.AddParameter(Params.sp_rename.objname, SQLServerHelper.BrackedName.GetMultiName(levels.Indexes));
					break;
				case 2359296:
				case 8650752:
				case 10485760:
				case 34603008:
				case 50331648:
				case 536936448:
					proc.AddParameter(Params.sp_rename.objtype, RenameObjectTypes.OBJECT);
					// These six type indexes use only the names at levels 4 and 6 of the path to
					// build the two-part name passed with objtype OBJECT.
					proc.AddParameter(Params.sp_rename.objname, SQLServerHelper.BrackedName.GetMultiName(levels.GetIndexesForLevels(new byte[] {4, 6})));
					break;
				case 3145728:
					proc.AddParameter(Params.sp_rename.objtype, RenameObjectTypes.USERDATATYPE);
					proc.AddParameter(Params.sp_rename.objname, SQLServerHelper.BrackedName.GetMultiName(levels.Indexes));
					break;
				default:
					// Unlisted type indexes are accepted only at object level 5, where the full
					// path is used with objtype OBJECT. Any other level throws, and the message
					// includes the full path name.
					if (levels.ObjectLevel != 5)
					{
						throw new Exception("Unsupported object for rename: " + levels.FullName);
					}
					proc.AddParameter(Params.sp_rename.objtype, RenameObjectTypes.OBJECT);
					proc.AddParameter(Params.sp_rename.objname, SQLServerHelper.BrackedName.GetMultiName(levels.Indexes));
					break;
			}
			// The new name is passed as given. Bracketing is applied only to objname.
			proc.AddParameter(Params.sp_rename.newname, value.Value);
			StoredProcedure.GenerateAndSave(owner, proc);
			return SavingActionPropertyStatuses.SkipCommon;
		}

		/// <summary>
		/// The three top-level statistics handlers share one routine and return DoCommon, so the
		/// common handling still runs after the statistics properties have been moved.
		/// </summary>
		public static SavingActionPropertyStatuses StatsStream(IPropertyValue<byte[]> value, ActionOwner owner, ConvertContext context)
		{
			Statistic.HandlingUpdateStatistic(owner);
			return SavingActionPropertyStatuses.DoCommon;
		}

		public static SavingActionPropertyStatuses StatsRowsCount(IPropertyValue<long> value, ActionOwner owner, ConvertContext context)
		{
			Statistic.HandlingUpdateStatistic(owner);
			return SavingActionPropertyStatuses.DoCommon;
		}

		public static SavingActionPropertyStatuses StatsPagesCount(IPropertyValue<long> value, ActionOwner owner, ConvertContext context)
		{
			Statistic.HandlingUpdateStatistic(owner);
			return SavingActionPropertyStatuses.DoCommon;
		}

		#endregion

		#region Statistic

		public static
		class Statistic
		{
			/// <summary>
			/// RowsCount and PagesCount behave the same as the top-level StatsRowsCount and
			/// StatsPagesCount handlers.
			/// </summary>
			public static SavingActionPropertyStatuses RowsCount(IPropertyValue<long> value, ActionOwner owner, ConvertContext context)
			{
				HandlingUpdateStatistic(owner);
				return SavingActionPropertyStatuses.DoCommon;
			}

			public static SavingActionPropertyStatuses PagesCount(IPropertyValue<long> value, ActionOwner owner, ConvertContext context)
			{
				HandlingUpdateStatistic(owner);
				return SavingActionPropertyStatuses.DoCommon;
			}

			/// <summary>
			/// Moves the StatsStream, RowsCount and PagesCount values that are present and not null
			/// from the current action into a new Alter action on a statistics path. The properties
			/// are removed from the original action, so they are scripted only by the new action.
			/// </summary>
			internal static void HandlingUpdateStatistic(ActionOwner owner)
			{
				var action = (DDLPropActionEdit)owner;
				IPropertyValue<byte[]> statsStreamValue;
				action.Properties.TryGetNotNullProperty(ObjProperty.Infos.StatsStream, out statsStreamValue);
				IPropertyValue<long> rowsCountValue;
				action.Properties.TryGetNotNullProperty(ObjProperty.Infos.RowsCount, out rowsCountValue);
				IPropertyValue<long> pagesCountValue;
				action.Properties.TryGetNotNullProperty(ObjProperty.Infos.PagesCount, out pagesCountValue);
				// skipping script of update statistic if :
				// 1) object is statisticsId, object action is CREATE and contains neither RowsCount nor PagesCount
				// 2) object is statisticsId, object action is ALTER
				if (action.Obj.LastLevelStrongTypeIndex == 16908288
				    && action.Info == ScriptActions.Infos.Alter)
				{
					return;
				}
				if (action.Obj.LastLevelStrongTypeIndex == 16908288
					&& action.Info == ScriptActions.Infos.Create
					&& ReferenceEquals(rowsCountValue, null) 
					&& ReferenceEquals(pagesCountValue, null))
				{
					return;
				}
				// The new Alter is created only after both early returns, so a skipped case leaves
				// nothing behind.
				var newAction = (DDLPropActionEdit)owner.CreateAction(ScriptActions.Infos.Alter);
				SearchLevels<string> newSearchLevels;
				// This switch builds the statistics path from the current object. A statistics
				// object uses its own path. For 6291456, a statistics level with a null name is
				// appended to a clone. For 12582912, the parent levels get a statistics level that
				// carries the object's own name. For 34603008, the parent action's path gets a
				// statistics level that carries this object's name. Any other type index throws.
				switch (action.Obj.LastLevelStrongTypeIndex)
				{
					case 16908288:
						// Unlike the other branches, this one reuses action.Obj itself and does
						// not work on a clone.
						newSearchLevels = action.Obj;
						break;
					case 6291456:
						newSearchLevels = action.Obj.Clone();
						newSearchLevels.Add(new SearchLevel<string>(null, 16908288));
						break;
					case 12582912:
						newSearchLevels = action.Obj.GetParentLevels();
						newSearchLevels.Add(new SearchLevel<string>(action.Obj.LastLevel.Index, 16908288));
						break;
					case 34603008:
						newSearchLevels = ((DDLPropActionEdit)action.Parent).Obj.Clone();
						newSearchLevels.Add(new SearchLevel<string>(action.Obj.LastLevel.Index, 16908288));
						break;
					default:
						throw new ApplicationException("Wrong logical branch.");
				}
				newAction.SetObject(newSearchLevels);
				// Each property is moved only if it was found, so a missing value is never written
				// as null onto the new action.
				if (!ReferenceEquals(statsStreamValue, null))
				{
					action.Properties.RemoveProperty(ObjProperty.Infos.StatsStream);
					newAction.Properties.SetProperty(ObjProperty.Infos.StatsStream, statsStreamValue);
				}
				if (!ReferenceEquals(rowsCountValue, null))
				{
					action.Properties.RemoveProperty(ObjProperty.Infos.RowsCount);
					newAction.Properties.SetProperty(ObjProperty.Infos.RowsCount, rowsCountValue);
				}
				if (!ReferenceEquals(pagesCountValue, null))
				{
					action.Properties.RemoveProperty(ObjProperty.Infos.PagesCount);
					newAction.Properties.SetProperty(ObjProperty.Infos.PagesCount, pagesCountValue);
				}
				// The new action is saved on the owner, not as a child of the current action.
				owner.SaveAction(newAction);
			}
		}

		#endregion

		#region DDLTypes

		public static
		class Type
		{
			/// <summary>
			/// Binds a default to a user type with sp_bindefault, using the full bracketed path of
			/// the owning object. futureonly is always passed as true.
			/// </summary>
			public static SavingActionPropertyStatuses DefaultMore9(IPropertyValue<SearchLevels> value, ActionOwner owner, ConvertContext context)
			{
				var @default = (SearchLevels<string>)value.Value;
				var action = (DDLPropActionEdit)owner;
				var  strongLevels = action.GetStrongSearchLevels();
				var proc = context.GenerateProcedureParameterList(Proc.Infos.sp_bindefault);
				proc.AddParameter(Params.sp_bindefault.defname, SQLServerHelper.BrackedName.GetMultiName(@default.Indexes));
				proc.AddParameter(Params.sp_bindefault.objname, SQLServerHelper.BrackedName.GetMultiName(strongLevels.Indexes));
				proc.AddParameter(Params.sp_bindefault.futureonly, true);
				StoredProcedure.GenerateAndSave(owner, proc);
				return SavingActionPropertyStatuses.SkipCommon;
			}

			/// <summary>
			/// Same as DefaultMore9, except that when the last level has type index 3145728, only
			/// its bare name is passed as objname instead of the multi-part name. Example: for a
			/// path whose last level is named T, objname is the bracketed T alone.
			/// </summary>
			public static SavingActionPropertyStatuses Default8(IPropertyValue<SearchLevels> value, ActionOwner owner, ConvertContext context)
			{
				var @default = (SearchLevels<string>)value.Value;
				var action = (DDLPropActionEdit)owner;
				var strongLevels = action.GetStrongSearchLevels();
				var proc = context.GenerateProcedureParameterList(Proc.Infos.sp_bindefault);
				proc.AddParameter(Params.sp_bindefault.defname, SQLServerHelper.BrackedName.GetMultiName(@default.Indexes));
				if (strongLevels.LastLevelStrongTypeIndex == 3145728)
				{
					proc.AddParameter(Params.sp_bindefault.objname, SQLServerHelper.BrackedName.GetMultiName(new[] { strongLevels.LastLevel.Index }));
				}
				else
				{
					proc.AddParameter(Params.sp_bindefault.objname, SQLServerHelper.BrackedName.GetMultiName(strongLevels.Indexes));
				}
				proc.AddParameter(Params.sp_bindefault.futureonly, true);
				StoredProcedure.GenerateAndSave(owner, proc);
				return SavingActionPropertyStatuses.SkipCommon;
			}

			/// <summary>
			/// Binds a rule with sp_bindrule, using the full path and futureonly set to true, in
			/// the same way as DefaultMore9.
			/// </summary>
			public static SavingActionPropertyStatuses RuleMore9(IPropertyValue<SearchLevels> value, ActionOwner owner, ConvertContext context)
			{
				var rule = (SearchLevels<string>)value.Value;
				var action = (DDLPropActionEdit)owner;
				var strongLevels = action.GetStrongSearchLevels();
				var proc = context.GenerateProcedureParameterList(Proc.Infos.sp_bindrule);
				proc.AddParameter(Params.sp_bindrule.rulename, SQLServerHelper.BrackedName.GetMultiName(rule.Indexes));
				proc.AddParameter(Params.sp_bindrule.objname, SQLServerHelper.BrackedName.GetMultiName(strongLevels.Indexes));
				proc.AddParameter(Params.sp_bindrule.futureonly, true);
				StoredProcedure.GenerateAndSave(owner, proc);
				return SavingActionPropertyStatuses.SkipCommon;
			}

			/// <summary>
			/// Rule counterpart of Default8: the same single-name case applies for type index
			/// 3145728.
			/// </summary>
			public static SavingActionPropertyStatuses Rule8(IPropertyValue<SearchLevels> value, ActionOwner owner, ConvertContext context)
			{
				var rule = (SearchLevels<string>)value.Value;
				var action = (DDLPropActionEdit)owner;
				var strongLevels = action.GetStrongSearchLevels();
				var proc = context.GenerateProcedureParameterList(Proc.Infos.sp_bindrule);
				proc.AddParameter(Params.sp_bindrule.rulename, SQLServerHelper.BrackedName.GetMultiName(rule.Indexes));
				if (strongLevels.LastLevelStrongTypeIndex == 3145728)
				{
					proc.AddParameter(Params.sp_bindrule.objname, SQLServerHelper.BrackedName.GetMultiName(new[] { strongLevels.LastLevel.Index }));
				}
				else
				{
					proc.AddParameter(Params.sp_bindrule.objname, SQLServerHelper.BrackedName.GetMultiName(strongLevels.Indexes));
				}
				proc.AddParameter(Params.sp_bindrule.futureonly, true);
				StoredProcedure.GenerateAndSave(owner, proc);
				return SavingActionPropertyStatuses.SkipCommon;
			}
		}

		#endregion

		public static
		class User
		{
			#region AlterLogin

			#region 8_Server

			/// <summary>
			/// Remaps a database user to a login with sp_change_users_login using the Update_One
			/// action. The user name is the last level of the owner's path and the login name is
			/// the last level of the new value.
			/// </summary>
			public static SavingActionPropertyStatuses AlterLogin8(IPropertyValue<SearchLevels> value, ActionOwner owner,
									  ConvertContext context)
			{
				var action = (DDLPropActionEdit) owner;
				var levels = action.GetStrongSearchLevels();
				var @new = (SearchLevels<string>) value.Value;
				var proc = context.GenerateProcedureParameterList(Proc.Infos.sp_change_users_login);
				proc.AddParameter(Params.sp_change_users_login.Action, ChangeUsersLoginActions.Update_One);
				proc.AddParameter(Params.sp_change_users_login.UserNamePattern, levels.LastLevel.Index);
				proc.AddParameter(Params.sp_change_users_login.LoginName, @new.LastLevel.Index);
				StoredProcedure.GenerateAndSave(owner, proc);
				return SavingActionPropertyStatuses.SkipCommon;
			}

			#endregion

			#endregion
		}

		public static
		class Column
		{
			#region Column Properties

			/// <summary>
			/// Binds a default to a column. The column path is the parent table's strong path plus
			/// the column name at type index 8912896. If the default's last level has type index
			/// 50331648, nothing is scripted, but SkipCommon is still returned, so the property
			/// produces no output.
			/// </summary>
			public static SavingActionPropertyStatuses Default(IPropertyValue<SearchLevels> value, ActionOwner owner, ConvertContext context)
			{
				var @default = (SearchLevels<string>)value.Value;
				if (@default.LastLevelStrongTypeIndex != 50331648)
				{
					var action = (DDLPropActionEdit)owner;
					var parent = ((DDLPropActionEdit) action.Parent);
					var levels = parent.GetStrongSearchLevels();
					levels.Add(action.Obj.LastLevel.Index, 8912896);
					var proc = context.GenerateProcedureParameterList(Proc.Infos.sp_bindefault);
					proc.AddParameter(Params.sp_bindefault.defname, SQLServerHelper.BrackedName.GetMultiName(@default.Indexes));
					// futureonly is not passed here, unlike the type-level bind handlers.
					proc.AddParameter(Params.sp_bindefault.objname, SQLServerHelper.BrackedName.GetMultiName(levels.Indexes));
					StoredProcedure.GenerateAndSave(owner, proc);
				}
				return SavingActionPropertyStatuses.SkipCommon;
			}

			/// <summary>
			/// Builds the column path the same way as Default and binds the rule with sp_bindrule,
			/// with no futureonly argument.
			/// </summary>
			public static SavingActionPropertyStatuses Rule(IPropertyValue<SearchLevels> value, ActionOwner owner, ConvertContext context)
			{
				var rule = (SearchLevels<string>)value.Value;
				var action = (DDLPropActionEdit)owner;
				var parent = ((DDLPropActionEdit) action.Parent);
				var levels = parent.GetStrongSearchLevels();
				levels.Add(action.Obj.LastLevel.Index, 8912896);
				var proc = context.GenerateProcedureParameterList(Proc.Infos.sp_bindrule);
				proc.AddParameter(Params.sp_bindrule.rulename, SQLServerHelper.BrackedName.GetMultiName(rule.Indexes));
				proc.AddParameter(Params.sp_bindrule.objname, SQLServerHelper.BrackedName.GetMultiName(levels.Indexes));
				StoredProcedure.GenerateAndSave(owner, proc);
				return SavingActionPropertyStatuses.SkipCommon;
			}

			/// <summary>
			/// Renames a column with sp_rename and objtype COLUMN. objname is the parent's strong
			/// path followed by the column name.
			/// </summary>
			public static SavingActionPropertyStatuses Rename(IPropertyValue<string> value, ActionOwner owner, ConvertContext context)
			{
				var action = (DDLPropActionEdit)owner;
				var parent = ((DDLPropActionEdit) action.Parent);
				var levels = parent.GetStrongSearchLevels();
				levels.Add(action.Obj.LastLevel.Index, 8912896);
				var proc = context.GenerateProcedureParameterList(Proc.Infos.sp_rename);
				proc.AddParameter(Params.sp_rename.objtype, RenameObjectTypes.COLUMN);
				proc.AddParameter(Params.sp_rename.objname, SQLServerHelper.BrackedName.GetMultiName(levels.Indexes));
				proc.AddParameter(Params.sp_rename.newname, value.Value);
				StoredProcedure.GenerateAndSave(owner, proc);
				return SavingActionPropertyStatuses.SkipCommon;
			}

			#endregion

		}

		#region Sequence

		public static
		class Sequence
		{
			/// <summary>
			/// Sets Restart and CurrentValue on an Alter action. When the current action is already
			/// an Alter, it is edited in place. Otherwise a child Alter is created on the
			/// strong-typed path and saved under the current action. A null value produces nothing.
			/// </summary>
			public static SavingActionPropertyStatuses SequenceCurrentValue(IPropertyValue<object> value, ActionOwner owner, ConvertContext context)
			{
				if (!ReferenceEquals(value, null))
				{
					var action = (DDLPropActionEdit)owner;
					DDLPropActionEdit newAction;
					if (action.Info == ScriptActions.Infos.Alter)
					{
						newAction = action;
					}
					else
					{
						newAction = (DDLPropActionEdit)action.CreateAction(ScriptActions.Infos.Alter);
						newAction.SetObject(action.Obj.ToStrongTyped());
					}
					newAction.Properties.SetProperty(ObjProperty.Infos.Restart, true);
					newAction.Properties.SetProperty(ObjProperty.Infos.CurrentValue, value.Value);
					if (!ReferenceEquals(action, newAction))
					{
						// Saving new action for populating.
						action.SaveAction(newAction);
						// after populating Alter Sequence for the rest of attributes need to prevent 
						// saving this property once again.
					}
				}
				// need to prevent populating CurrentValue with DoCommon strategy
				return SavingActionPropertyStatuses.SkipCommon;
			}
		}

		#endregion

		#region Table

		public static
		class Table
		{
			/// <summary>
			/// When the action is an Alter holding only this property, with no sub-actions and none
			/// suspended, the common handling scripts it. Otherwise LockEscalation goes into a
			/// separate Alter that is saved under the current action.
			/// </summary>
			public static SavingActionPropertyStatuses LockEscalation(IPropertyValue<LockEscalationTypes> value, ActionOwner owner, ConvertContext context)
			{
				if (!ReferenceEquals(value, null))
				{
					var action = (DDLPropActionEdit)owner;
					if (action.Info == ScriptActions.Infos.Alter
					    && action.Properties.Count == 1
					    && action.SubActionsCount == 0
					    && !action.HasSuspendedSubActions)
					{
						// If action contains only one property, then it will be saved automatically.
						return SavingActionPropertyStatuses.DoCommon;
					}
					var newAction = (DDLPropActionEdit)owner.CreateAction(ScriptActions.Infos.Alter);
					newAction.SetObject(action.Obj.ToStrongTyped());
					// Unlike the Sequence handler, which stores value.Value, this stores the whole
					// property value object.
					newAction.Properties.SetProperty(ObjProperty.Infos.LockEscalation, value);
					if (!ReferenceEquals(action, newAction))
					{
						// Saving new action for populating.
						action.SaveAction(newAction);
						// after populating Alter Table for the rest of attributes need to prevent 
						// saving this property once again.
					}
				}
				// need to prevent populating LockEscalation with DoCommon strategy
				return SavingActionPropertyStatuses.SkipCommon;
			}
		}

		#endregion

		#region Federation

		#region FederationDistribution

		public static
		class FederationDistribution
		{
			/// <summary>
			/// Expands a list of boundary values into one nested Alter pair per value. The outer
			/// Alter targets the parent's path and the inner Alter targets this object, carrying
			/// BoundaryValue and copies of the IsHighBorder and IsDrop flags.
			/// </summary>
			public static SavingActionPropertyStatuses BoundaryValues(IPropertyValue<System.Collections.Generic.List<string>> value, ActionOwner owner, ConvertContext context)
			{
				if (!ReferenceEquals(value, null))
				{
					// Enumerable.ToList throws ArgumentNullException if the value's list is null.
					// An empty list creates no actions, but the flags below are still removed.
					var boundaryValues = value.Value.ToList();
					var action = (DDLPropActionEdit)owner;
					IPropertyValue<bool> isHighBorder;
					if(action.Properties.TryGetNotNullProperty(ObjProperty.Infos.IsHighBorder, out isHighBorder))
					{
						// The flags are taken off the original action so that they are written
						// only on each inner Alter.
						action.Properties.RemoveProperty(ObjProperty.Infos.IsHighBorder);
					}
					IPropertyValue<bool> isDrop;
					if(action.Properties.TryGetNotNullProperty(ObjProperty.Infos.IsDrop, out isDrop))
					{
						action.Properties.RemoveProperty(ObjProperty.Infos.IsDrop);
					}
					foreach (var boundaryValue in boundaryValues)
					{
						var alteringAction = (DDLPropActionEdit)owner.CreateAction(ScriptActions.Infos.Alter);
						alteringAction.SetObject(((DDLPropActionEdit)action.Parent).Obj.ToStrongTyped());
						var alterFederationAction =
							(DDLPropActionEdit)alteringAction.CreateAction(ScriptActions.Infos.Alter);
						alterFederationAction.SetObject(action.Obj.ToStrongTyped());
						alterFederationAction.Properties.SetProperty(ObjProperty.Infos.BoundaryValue, boundaryValue);
						if(!ReferenceEquals(isHighBorder, null))
						{
							alterFederationAction.Properties.SetProperty(ObjProperty.Infos.IsHighBorder, isHighBorder); 
						}
						if (!ReferenceEquals(isDrop, null))
						{
							alterFederationAction.Properties.SetProperty(ObjProperty.Infos.IsDrop, isDrop);
						}
						// The inner action is saved into the outer action before the outer one is
						// saved on the owner. Example: the values "10" and "20" give two outer
						// Alters, each with one inner Alter.
						alteringAction.SaveAction(alterFederationAction);
						owner.SaveAction(alteringAction);
					}
				}
				return SavingActionPropertyStatuses.SkipCommon;
			}
		}

		#endregion

		#endregion


		/// <summary>
		/// Emits a SET session option action whose value is wrapped in a new ValueDecorator.
		/// </summary>
		private static SavingActionPropertyStatuses SetSessionOption<T>(ActionOwner owner, IPropertyValue<T> value, SessionOptionInfo<T> option)
		{
			var setOptions = (SetSessionOptionActionEdit)owner.CreateActionEdit(ScriptActions.Infos.SetSessionOption);
			setOptions.AddOption(option);
			setOptions.SetValue(new ValueDecorator<T>(value.Value));
			owner.SaveAction(setOptions);
			return SavingActionPropertyStatuses.SkipCommon;
		}

		/// <summary>
		/// Same as SetSessionOption, except that the decorator comes from
		/// ValueDecorator&lt;T&gt;.GetCached instead of being constructed. AnsiNulls and
		/// QuotedIdentifier use this variant.
		/// </summary>
		private static SavingActionPropertyStatuses SetSessionOptionCached<T>(ActionOwner owner, IPropertyValue<T> value, SessionOptionInfo<T> option)
		{
			var setOptions = (SetSessionOptionActionEdit)owner.CreateActionEdit(ScriptActions.Infos.SetSessionOption);
			setOptions.AddOption(option);
			setOptions.SetValue(ValueDecorator<T>.GetCached(value.Value));
			owner.SaveAction(setOptions);
			return SavingActionPropertyStatuses.SkipCommon;
		}

		#endregion
	}
}
