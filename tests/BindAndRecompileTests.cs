/*
 * Checks how the converter turns bind, unbind and recompile action edits into system procedure
 * calls for SQL Server 2000 and 2005 targets. Each test builds an edit, converts it against a
 * target and checks the returned status. It also checks the scripts of the sub-actions that were
 * saved, written without automatic delimiters.
 */
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.MSSQL.Actions.ActionEdits;
using Quest.Schema.MSSQL.Interfaces.Enums;

namespace Quest.Schema.MSSQL.ActionConverter.Tests
{
	public class BindAndRecompileTests
	{
		/// <summary>
		/// Builds a bind edit in a fresh container. The cast expects the container to return a
		/// BindActionEdit for the Bind info. The bound default or rule, the target object and the
		/// future-only flag are stored as given.
		/// </summary>
		private static BindActionEdit Bind(BindTypes type, SearchLevels<string> bound, SearchLevels<string> obj, bool futureOnly)
		{
			var edit = (BindActionEdit)new ActionContainer().CreateActionEdit(ScriptActions.Infos.Bind);
			edit.BindType = type;
			edit.BindObject = bound;
			edit.Object = obj;
			edit.FutureOnly = futureOnly;
			return edit;
		}

		[Fact]
		public void ADefaultBoundToAColumnOn2000IsSavedAsSpBindefault()
		{
			// The default sits under dbo and the target is a column of dbo.orders, so the script
			// names both by their full bracketed paths.
			var edit = Bind(BindTypes.BindAction, Dbo(("df_zero", T.Default.Index)), Dbo(("orders", T.Table.Index), ("qty", T.Column.Index)), false);

			Assert.Equal(SavingActionStatuses.Saved, Convert(edit, Sql2000));
			Assert.Equal(new[] { "EXEC sp_bindefault @defname = N'[dbo].[df_zero]', @objname = N'[dbo].[orders].[qty]'" }, Scripts(edit));
		}

		[Fact]
		public void ARuleBoundToATypeOn2000NamesTheTypeAloneForFutureUse()
		{
			// With futureOnly true and a type as the target, @objname holds the type name alone,
			// without its schema, and a futureonly argument follows.
			var edit = Bind(BindTypes.BindAction, Dbo(("rl_zip", T.Rule.Index)), Dbo(("zip", T.Type.Index | 645)), true);

			Convert(edit, Sql2000);

			Assert.Equal(new[] { "EXEC sp_bindrule @rulename = N'[dbo].[rl_zip]', @objname = N'[zip]', @futureonly = 'futureonly'" }, Scripts(edit));
		}

		[Fact]
		public void AnUnbindOn2005NamesTheFullObject()
		{
			// On 2005 the unbind names the type with its schema, unlike the 2000 bind above. Only
			// the type unbind carries futureonly, because the column edit passes false.
			var fromType = Bind(BindTypes.UnbindAction, Dbo(("df_zero", T.Default.Index)), Dbo(("zip", T.Type.Index | 645)), true);
			var fromColumn = Bind(BindTypes.UnbindAction, Dbo(("rl_qty", T.Rule.Index)), Dbo(("orders", T.Table.Index), ("qty", T.Column.Index)), false);

			Assert.Equal(SavingActionStatuses.Saved, Convert(fromType, Sql2005));
			Convert(fromColumn, Sql2005);

			Assert.Equal(new[] { "EXEC sp_unbindefault @objname  = N'[dbo].[zip]', @futureonly  = 'futureonly'" }, Scripts(fromType));
			Assert.Equal(new[] { "EXEC sp_unbindrule @objname  = N'[dbo].[orders].[qty]'" }, Scripts(fromColumn));
		}

		[Fact]
		public void AViewRecompiledOn2000IsRefreshed()
		{
			var edit = Edit(ScriptActions.Infos.Recompile, Dbo(("v_orders", T.View.Index)));

			Assert.Equal(SavingActionStatuses.Saved, Convert(edit, Sql2000));
			Assert.Equal(new[] { "EXEC sp_refreshview @viewname  = N'[dbo].[v_orders]'" }, Scripts(edit));
		}

		[Fact]
		public void AModuleRecompiledFrom2005IsRefreshedAsASqlModule()
		{
			// The same procedure edit that 2005 refreshes as a SQL module gives Error on 2000 and
			// saves no sub-action, as the last test shows.
			var edit = Edit(ScriptActions.Infos.Recompile, Dbo(("p_orders", T.Procedure.Index | 131)));

			Assert.Equal(SavingActionStatuses.Saved, Convert(edit, Sql2005));
			Assert.Equal(new[] { "EXEC sp_refreshsqlmodule @name  = N'[dbo].[p_orders]'" }, Scripts(edit));
		}

		[Fact]
		public void AProcedureRecompiledOn2000IsAnError()
		{
			var edit = Edit(ScriptActions.Infos.Recompile, Dbo(("p_orders", T.Procedure.Index | 131)));

			Assert.Equal(SavingActionStatuses.Error, Convert(edit, Sql2000));
			Assert.Empty(edit.SubActions);
		}
	}
}
