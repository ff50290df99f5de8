/*
 * Checks how single properties on table, column, constraint, index, user, view, sequence and
 * federation edits become system procedure calls or separate edits. Renames, table options, index
 * lock options, binds and user login changes become sp_ calls. Owners, session options, statistics
 * counts, lock escalation beside other properties, sequence current values and boundary values
 * move into new sub-edits. Some tests compare the scripts from Scripts, and the others inspect the
 * sub-edits directly.
 */
using Quest.Schema.MSSQL.Actions.ActionEdits;
using Quest.Schema.MSSQL.Interfaces.Actions.SetSessionOption.Options;
using Quest.Schema.MSSQL.Interfaces.SQLOptions;
using Quest.Shared.Decorators.Values;

namespace Quest.Schema.MSSQL.ActionConverter.Tests
{
	public class PropertyTests
	{
		/// <summary>
		/// Builds an alter of dbo.orders. It is used both as an edit in its own right and as the
		/// owner of column edits at tree level 6.
		/// </summary>
		private static DDLPropActionEdit AlterOrders()
		{
			return Edit(ScriptActions.Infos.Alter, Dbo(("orders", T.Table.Index)));
		}

		[Fact]
		public void RenamesOfATableAColumnAndAConstraintBecomeSpRename()
		{
			var table = AlterOrders();
			table.Properties.SetProperty(P.Name, "orders_old");
			// The column takes its table from the owning alter. This gives [dbo].[orders].[id] and
			// objtype COLUMN.
			var column = Edit(ScriptActions.Infos.Alter, Levels(6, ("id", T.Column.Index)), AlterOrders());
			column.Properties.SetProperty(P.Name, "order_id");
			// The constraint is given three levels, yet the rename names it as [dbo].[ck_qty] with
			// objtype OBJECT, without the table.
			var constraint = Edit(ScriptActions.Infos.Alter, Dbo(("orders", T.Table.Index), ("ck_qty", T.Constraint.Index)));
			constraint.Properties.SetProperty(P.Name, "ck_quantity");

			Assert.Equal(SavingActionStatuses.Ignore, Convert(table, Sql2000));
			Convert(column, Sql2000);
			Convert(constraint, Sql2000);

			Assert.Equal(new[] { "EXEC sp_rename @objname  = N'[dbo].[orders]', @newname  = N'orders_old', @objtype  = 'OBJECT'" }, Scripts(table));
			Assert.Equal(new[] { "EXEC sp_rename @objname  = N'[dbo].[orders].[id]', @newname  = N'order_id', @objtype  = 'COLUMN'" }, Scripts(column));
			Assert.Equal(new[] { "EXEC sp_rename @objname  = N'[dbo].[ck_qty]', @newname  = N'ck_quantity', @objtype  = 'OBJECT'" }, Scripts(constraint));
		}

		[Fact]
		public void ARenameOfATableWhoseNameIsNotAtTheObjectLevelIsUnsupported()
		{
			// With no schema level the table name sits at tree level 4. Convert then throws an
			// Exception whose message starts with the text checked below.
			var edit = Edit(ScriptActions.Infos.Alter, Levels(4, ("orders", T.Table.Index)));
			edit.Properties.SetProperty(P.Name, "orders_old");

			var error = Assert.Throws<Exception>(() => Convert(edit, Sql2000));
			Assert.StartsWith("Unsupported object for rename", error.Message);
		}

		[Fact]
		public void TableOptionsBecomeSpTableoption()
		{
			var edit = AlterOrders();
			// Each option gives one call, in the order the options were set: true as ON, false as
			// OFF, and the number 256 as its digits.
			edit.Properties.SetProperty(P.LockOnBulkLoad, true);
			edit.Properties.SetProperty(P.LargeValueTypesOutOfRow, false);
			edit.Properties.SetProperty(P.TextInRowLimit, 256);

			Assert.Equal(SavingActionStatuses.Ignore, Convert(edit, Sql2005));
			Assert.Equal(new[]
			{
				"EXEC sp_tableoption @TableNamePattern  = N'[dbo].[orders]', @OptionName  = 'table lock on bulk load', @OptionValue  = 'ON'",
				"EXEC sp_tableoption @TableNamePattern  = N'[dbo].[orders]', @OptionName  = 'large value types out of row', @OptionValue  = 'OFF'",
				"EXEC sp_tableoption @TableNamePattern  = N'[dbo].[orders]', @OptionName  = 'text in row', @OptionValue  = '256'"
			}, Scripts(edit));
		}

		[Fact]
		public void IndexLockOptionsOn2000BecomeSpIndexoption()
		{
			var edit = Edit(ScriptActions.Infos.Alter, Dbo(("orders", T.Table.Index), ("ix_qty", T.Index.Index)));
			// On 2000 each lock flag gives one sp_indexoption call naming the index through its
			// table, false as OFF and true as ON.
			edit.Properties.SetProperty(P.AllowPageLocks, false);
			edit.Properties.SetProperty(P.AllowRowLocks, true);

			Convert(edit, Sql2000);

			Assert.Equal(new[]
			{
				"EXEC sp_indexoption @IndexNamePattern  = N'[dbo].[orders].[ix_qty]', @OptionName  = 'AllowPageLocks', @OptionValue  = 'OFF'",
				"EXEC sp_indexoption @IndexNamePattern  = N'[dbo].[orders].[ix_qty]', @OptionName  = 'AllowRowLocks', @OptionValue  = 'ON'"
			}, Scripts(edit));
		}

		[Fact]
		public void AColumnDefaultAndRuleAreBoundButADefaultConstraintIsNot()
		{
			var column = Edit(ScriptActions.Infos.Alter, Levels(6, ("qty", T.Column.Index)), AlterOrders());
			// A Default pointing at a default object under dbo is bound with sp_bindefault, and
			// the Rule with sp_bindrule, in that order.
			column.Properties.SetProperty(P.Default, Dbo(("df_zero", T.Default.Index)));
			column.Properties.SetProperty(P.Rule, Dbo(("rl_qty", T.Rule.Index)));
			var constrained = Edit(ScriptActions.Infos.Alter, Levels(6, ("qty", T.Column.Index)), AlterOrders());
			// A Default given by a bare level-6 name with this type value is not bound. The result
			// is Ignore with no sub-action.
			constrained.Properties.SetProperty(P.Default, Levels(6, ("DF_orders_qty", 50331648)));

			Convert(column, Sql2000);

			Assert.Equal(SavingActionStatuses.Ignore, Convert(constrained, Sql2000));
			Assert.Empty(constrained.SubActions);
			Assert.Equal(new[]
			{
				"EXEC sp_bindefault @defname = N'[dbo].[df_zero]', @objname = N'[dbo].[orders].[qty]'",
				"EXEC sp_bindrule @rulename = N'[dbo].[rl_qty]', @objname = N'[dbo].[orders].[qty]'"
			}, Scripts(column));
		}

		[Fact]
		public void TheLoginOfAUserOn2000IsChangedBySpChangeUsersLogin()
		{
			var edit = Edit(ScriptActions.Infos.Alter, Levels(4, ("u1", T.User.Index)));
			// On 2000 a new login for a user becomes sp_change_users_login with update_one, the
			// user's name and the login's name.
			edit.Properties.SetProperty(P.Login, Levels(3, ("app_user", T.ServerPrincipal.Index | 515)));

			Convert(edit, Sql2000);

			Assert.Equal(new[] { "EXEC sp_change_users_login @Action = 'update_one', @UserNamePattern = N'u1', @LoginName = N'app_user'" }, Scripts(edit));
		}

		[Fact]
		public void AnAlterViewThatOnlyChangesItsOwnerIsDroppedForAnAlterAuthorization()
		{
			var edit = Edit(ScriptActions.Infos.Alter, Dbo(("v_orders", T.View.Index)));
			// The owner is the alter's only property, so the alter returns Ignore. An
			// AlterAuthorizationActionEdit for the view is saved in its place.
			edit.Properties.SetProperty(P.AuthorizationPrincipal, Levels(4, ("u1", T.User.Index)));

			Assert.Equal(SavingActionStatuses.Ignore, Convert(edit, Sql2005));

			var authorization = Assert.IsType<AlterAuthorizationActionEdit>(Assert.Single(edit.SubActions));
			Assert.Equal("[dbo].[v_orders]", authorization.Obj.FullName);
			Assert.Equal("[u1]", authorization.Principal.FullName);
		}

		[Fact]
		public void AnsiNullsAndQuotedIdentifierBecomeSetSessionOptions()
		{
			var edit = Edit(ScriptActions.Infos.Create, Dbo(("v_orders", T.View.Index)));
			// Each setting becomes one SetSessionOptionActionEdit, in the order AnsiNulls then
			// QuotedIdentifier, holding one option and its bool value. Only the body stays on the
			// create, so its property count is 1.
			edit.Properties.SetProperty(P.AnsiNulls, true);
			edit.Properties.SetProperty(P.QuotedIdentifier, false);
			edit.Properties.SetProperty(P.Body, "CREATE VIEW dbo.v_orders AS SELECT 1 AS one");

			Assert.Equal(SavingActionStatuses.Default, Convert(edit, Sql2000));

			var options = edit.SubActions.Cast<SetSessionOptionActionEdit>().ToList();
			Assert.Equal(new[] { SessionOptions.Infos.AnsiNulls, SessionOptions.Infos.QuotedIdentifier }, options.Select(option => Assert.Single(option.Options)));
			Assert.Equal(new[] { true, false }, options.Select(option => ((ValueDecorator<bool>)option.Value).Value));
			Assert.Equal(1, edit.Properties.Count);
		}

		[Fact]
		public void StatisticsCountsOfATableMoveToAnAlterOfItsStatistics()
		{
			var edit = AlterOrders();
			// The counts are long values. They move to a sub-edit whose last level is a statistic
			// with an empty name, so its full name ends in [].
			edit.Properties.SetProperty(P.RowsCount, 100L);
			edit.Properties.SetProperty(P.PagesCount, 10L);

			Assert.Equal(SavingActionStatuses.Ignore, Convert(edit, Sql2000));

			var statistics = Assert.IsType<DDLPropActionEdit>(Assert.Single(edit.SubActions));
			Assert.Equal(T.Statistic.Index, statistics.Obj.LastLevelTypeIndex);
			Assert.Equal("[dbo].[orders].[]", statistics.Obj.FullName);
			Assert.Equal(100L, statistics.Properties.GetProperty(P.RowsCount).Value);
			Assert.Equal(10L, statistics.Properties.GetProperty(P.PagesCount).Value);
		}

		[Fact]
		public void LockEscalationBesideOtherPropertiesGetsItsOwnAlterOfTheTable()
		{
			var edit = AlterOrders();
			// Beside another property, lock escalation moves to the first sub-edit, an edit of the
			// table. The table option gives the second sub-action.
			edit.Properties.SetProperty(P.LockEscalation, LockEscalationTypes.Auto);
			edit.Properties.SetProperty(P.LockOnBulkLoad, true);

			Assert.Equal(SavingActionStatuses.Ignore, Convert(edit, Sql2005));

			var alter = Assert.IsType<DDLPropActionEdit>(edit.SubActions[0]);
			Assert.Equal("[dbo].[orders]", alter.Obj.FullName);
			Assert.Equal(LockEscalationTypes.Auto, alter.Properties.GetProperty(P.LockEscalation).Value);
			Assert.Equal(2, edit.SubActions.Count);
		}

		[Fact]
		public void LockEscalationStaysOnAnAlterThatHoldsNothingElse()
		{
			var edit = AlterOrders();
			// Alone, lock escalation stays on the alter, the status is Default and no sub-action
			// is saved.
			edit.Properties.SetProperty(P.LockEscalation, LockEscalationTypes.Disable);

			Assert.Equal(SavingActionStatuses.Default, Convert(edit, Sql2005));
			Assert.Empty(edit.SubActions);
			Assert.True(edit.Properties.Contains(P.LockEscalation));
		}

		[Fact]
		public void ASequenceCurrentValueOn2012BecomesAnAlterWithRestart()
		{
			var edit = Edit(ScriptActions.Infos.Create, Dbo(("seq_orders", T.Sequence.Index)));
			// The long is boxed as an object. On 2012 it moves to an Alter of the sequence with
			// Restart true and CurrentValue 42, and the create returns Ignore.
			edit.Properties.SetProperty(P.SequenceCurrentValue, (object)42L);

			Assert.Equal(SavingActionStatuses.Ignore, Convert(edit, Sql2012));

			var alter = Assert.IsType<DDLPropActionEdit>(Assert.Single(edit.SubActions));
			Assert.Equal(ScriptActions.Infos.Alter, alter.Info);
			Assert.True(alter.Properties.GetProperty(P.Restart).Value);
			Assert.Equal(42L, alter.Properties.GetProperty(P.CurrentValue).Value);
		}

		[Fact]
		public void BoundaryValuesOnAzure2012BecomeOneAlterEach()
		{
			var federation = Edit(ScriptActions.Infos.Alter, Levels(3, ("orders_federation", 0)));
			var distribution = Edit(ScriptActions.Infos.Alter, Levels(4, ("cid", T.FederationDistribution.Index)), federation);
			// Each of the two values gets its own sub-edit, holding one edit with a single
			// BoundaryValue, in list order: 100 then 200.
			distribution.Properties.SetProperty(P.BoundaryValues, new List<string> { "100", "200" });

			Assert.Equal(SavingActionStatuses.Ignore, Convert(distribution, Azure2012));

			var values = distribution.SubActions.Cast<DDLPropActionEdit>()
				.Select(alter => Assert.IsType<DDLPropActionEdit>(Assert.Single(alter.SubActions)).Properties.GetProperty(P.BoundaryValue).Value);
			Assert.Equal(new[] { "100", "200" }, values);
		}
	}
}
