/*
 * Saving strategies that turn bind, unbind and recompile action edits into calls of system stored
 * procedures. Each public method casts the edit to its concrete type and picks a procedure from
 * the strong type index of an object's last level. It then fills a parameter list from
 * ConvertContext, passes it to StoredProcedure.GenerateAndSave and returns Saved. Bind8 and
 * BindMore9 differ only in how the target name is built before the shared Bind dispatch.
 * RecompileOnly8 and RecompileMore9 differ in the procedure and the accepted type indexes.
 * Unmatched bind cases throw, while unmatched recompile cases return Error without saving.
 */
using System;
using System.Collections.Generic;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Actions.Contents;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.MSSQL.ActionConverter.Procedures;
using Quest.Schema.MSSQL.Actions.ActionEdits;
using Quest.Shared.MSSQL.Helper;

namespace Quest.Schema.MSSQL.ActionConverter.Converter
{
	/// <summary>Класс для генерации сохранение статических процедур</summary>
	internal static class StaticStrategies
	{
		/// <summary>
		/// Uses every index level of the target object as the name; the cast throws
		/// InvalidCastException for an edit that is not a BindActionEdit.
		/// </summary>
		public static SavingActionStatuses BindMore9(IActionEdit actionedit, ConvertContext context)
		{
			var ae = (BindActionEdit) actionedit;
			var objname = ae.Object.Indexes;
			return Bind(ae, context, objname);
		}

		/// <summary>
		/// Dispatches on BindType; any value other than bind or unbind throws.
		/// </summary>
		private static SavingActionStatuses Bind(BindActionEdit actionedit, ConvertContext context, IEnumerable<string> objname)
		{
			switch (actionedit.BindType)
			{
				case Interfaces.Enums.BindTypes.BindAction:
					return Bind_Bind(actionedit, context, objname);
				case Interfaces.Enums.BindTypes.UnbindAction:
					return Bind_Unbind(actionedit, context, objname);
				default:
					throw new Exception("Invalid logical branch");
			}
		}

		public static SavingActionStatuses Bind8(IActionEdit actionedit, ConvertContext context)
		{
			var bae = (BindActionEdit)actionedit;
			var objname = bae.Object.Indexes;
			// For a last level of type index 3145728, only that level's index is used, so an
			// object with indexes {a, b} is named by {b} alone.
			if (bae.Object.LastLevelStrongTypeIndex == 3145728)
				objname = new[] { bae.Object.LastLevel.Index };
			return Bind(bae, context, objname);
		}

		/// <summary>
		/// The bound object's type picks the procedure: 4259840 calls sp_bindefault and 4718592
		/// calls sp_bindrule. The bound object's name comes from its own indexes, and the target
		/// name comes from the caller.
		/// </summary>
		private static SavingActionStatuses Bind_Bind(BindActionEdit actionedit, ConvertContext context, IEnumerable<string> objname)
		{
			switch (actionedit.BindObject.LastLevelStrongTypeIndex)
			{
				case 4259840:
					var ppl = context.GenerateProcedureParameterList(Proc.Infos.sp_bindefault);
					ppl.AddParameter(Params.sp_bindefault.defname, SQLServerHelper.BrackedName.GetMultiName(actionedit.BindObject.Indexes));
					ppl.AddParameter(Params.sp_bindefault.objname, SQLServerHelper.BrackedName.GetMultiName(objname));
					// futureonly is passed only when the target's last level has type index
					// 3145728; it takes its value from the edit's FutureOnly flag.
					if (actionedit.Object.LastLevelStrongTypeIndex == 3145728)
						ppl.AddParameter(Params.sp_bindefault.futureonly, actionedit.FutureOnly);
					StoredProcedure.GenerateAndSave(actionedit, ppl);
					return SavingActionStatuses.Saved;
				case 4718592:
					var ppl2 = context.GenerateProcedureParameterList(Proc.Infos.sp_bindrule);
					ppl2.AddParameter(Params.sp_bindrule.rulename, SQLServerHelper.BrackedName.GetMultiName(actionedit.BindObject.Indexes));
					ppl2.AddParameter(Params.sp_bindrule.objname, SQLServerHelper.BrackedName.GetMultiName(objname));
					if (actionedit.Object.LastLevelStrongTypeIndex == 3145728)
						ppl2.AddParameter(Params.sp_bindrule.futureonly, actionedit.FutureOnly);
					StoredProcedure.GenerateAndSave(actionedit, ppl2);
					return SavingActionStatuses.Saved;
				default:
					throw new Exception("Invalid logical branch");
			}
		}

		/// <summary>
		/// Uses the same type dispatch as Bind_Bind, but the unbind procedures take only the target
		/// name, not the name of the default or rule.
		/// </summary>
		private static SavingActionStatuses Bind_Unbind(BindActionEdit actionedit, ConvertContext context, IEnumerable<string> objname)
		{
			switch (actionedit.BindObject.LastLevelStrongTypeIndex)
			{
				case 4259840:
					var ppl = context.GenerateProcedureParameterList(Proc.Infos.sp_unbindefault);
					ppl.AddParameter(Params.sp_unbindefault.objname, SQLServerHelper.BrackedName.GetMultiName(objname));
					if (actionedit.Object.LastLevelStrongTypeIndex == 3145728)
						ppl.AddParameter(Params.sp_unbindefault.futureonly, actionedit.FutureOnly);
					StoredProcedure.GenerateAndSave(actionedit, ppl);
					return SavingActionStatuses.Saved;
				case 4718592:
					var ppl2 = context.GenerateProcedureParameterList(Proc.Infos.sp_unbindrule);
					ppl2.AddParameter(Params.sp_unbindrule.objname, SQLServerHelper.BrackedName.GetMultiName(objname));
					if (actionedit.Object.LastLevelStrongTypeIndex == 3145728)
						ppl2.AddParameter(Params.sp_unbindrule.futureonly, actionedit.FutureOnly);
					StoredProcedure.GenerateAndSave(actionedit, ppl2);
					return SavingActionStatuses.Saved;
				default:
					throw new Exception("Invalid logical branch");
			}
		}

		/// <summary>
		/// Handles only type index 8454144, refreshing it through sp_refreshview with the full
		/// multipart name. Every other type falls through to Error.
		/// </summary>
		public static SavingActionStatuses RecompileOnly8( IActionEdit actionedit, ConvertContext context )
		{
			var ae = (DDLActionEdit<DDLActionContent>) actionedit;

			var levels = ae.Obj.ToStrongTyped();
			
			switch( levels.LastLevelStrongTypeIndex )
			{
				case 8454144:
					var ppl1 = context.GenerateProcedureParameterList(Proc.Infos.sp_refreshview);
					ppl1.AddParameter(Params.sp_refreshview.viewname, SQLServerHelper.BrackedName.GetMultiName(levels.Indexes));
					StoredProcedure.GenerateAndSave(ae, ppl1);
					return SavingActionStatuses.Saved;
			}

			return SavingActionStatuses.Error;
		}

		/// <summary>
		/// Type indexes 4325376, 4456448 and 8454144 all go to sp_refreshsqlmodule with the full
		/// multipart name; any other type returns Error.
		/// </summary>
		public static SavingActionStatuses RecompileMore9( IActionEdit actionedit, ConvertContext context )
		{
			var ae = (DDLActionEdit<DDLActionContent>)actionedit;
			var levels = ae.Obj.ToStrongTyped();
			
			switch (levels.LastLevelStrongTypeIndex)
			{
				case 4325376:
				case 4456448:
				case 8454144:
					var ppl1 = context.GenerateProcedureParameterList(Proc.Infos.sp_refreshsqlmodule);
					ppl1.AddParameter(Params.sp_refreshsqlmodule.name, SQLServerHelper.BrackedName.GetMultiName(levels.Indexes));
					StoredProcedure.GenerateAndSave(ae, ppl1);
					return SavingActionStatuses.Saved;
			}
			return SavingActionStatuses.Error;
		}
	}
}
