/*
 * Checks two things of the MSSQL action converter: which behaviour flags the selector of a target
 * gives an action, and how an SPGenerationContext shapes the EXEC text a conversion writes.
 * Behaviour starts the target, asks that target's selector for the strategy set of an action kind,
 * finds the strategy for the action and calls it, giving null when either lookup fails. The
 * behaviour tests convert an edit through Saved and pass its sub-actions as Exec actions. The
 * generation tests convert with a ConvertingContext around the options and compare the written
 * scripts exactly.
 */
using Quest.Schema.Common.Interfaces.Base;
using Quest.Schema.MSSQL.ActionConverter.ActionBehaviour;
using Quest.Schema.MSSQL.ActionConverter.Procedures;
using Quest.Schema.MSSQL.Interfaces.Utils.Languages;

namespace Quest.Schema.MSSQL.ActionConverter.Tests
{
	public class BehaviourAndOptionTests
	{
		/// <summary>The behaviour the selector gives the action, or null where it finds none.</summary>
		private static ActionBehaviours? Behaviour(TwoPartTarget target, ActionInfo kind, ModelAction action)
		{
			Start(target);
			ISet<ModelAction, ActionBehaviourStrategy> set;
			ActionBehaviourStrategy strategy;
			// A missing set for the kind and a set with no strategy for the action both end in
			// null, which the tests assert as not found.
			if (ActionBehaviour.Selectors.GetSelector(target).TryGetSet(kind, out set) && set.TryGetObject(action, out strategy))
				return strategy(action);
			return null;
		}

		/// <summary>
		/// Returns the sub-actions the conversion leaves on the edit; the tests cast them to
		/// ModelAction and query them as Exec actions.
		/// </summary>
		private static IList<IActionEdit> Saved(DDLPropActionEdit edit, TwoPartTarget target)
		{
			Convert(edit, target);
			return edit.SubActions;
		}

		[Fact]
		public void AnExecHasTheBehaviourOfItsProcedure()
		{
			var login = Edit(ScriptActions.Infos.Create, Levels(3, ("app_user", T.ServerPrincipal.Index | 515)));
			var type = Edit(ScriptActions.Infos.Create, Dbo(("zip", T.Type.Index | 645)));
			type.Properties.SetProperty(P.NativeType, "int");

			// Both execs come from a create on Sql2000, yet only the login's exec runs outside the
			// transaction scope.
			Assert.Equal(ActionBehaviours.AddRetcodeCheck | ActionBehaviours.RunOutOfTransactionScope, Behaviour(Sql2000, ScriptActions.Infos.Exec, (ModelAction)Saved(login, Sql2000)[0]));
			Assert.Equal(ActionBehaviours.AddRetcodeCheck, Behaviour(Sql2000, ScriptActions.Infos.Exec, (ModelAction)Saved(type, Sql2000)[0]));
		}

		[Fact]
		public void ATableOptionRunsOutOfTheTransactionOnlyForTheVardecimalStorageFormat()
		{
			var table = Edit(ScriptActions.Infos.Alter, Dbo(("orders", T.Table.Index)));
			table.Properties.SetProperty(P.HasVarDecimalStorageFormat, true);
			table.Properties.SetProperty(P.LockOnBulkLoad, true);
			var options = Saved(table, Sql2005);

			// Setting two options gives two sub-actions, and the test expects them in the order
			// the properties were set.
			Assert.Equal(ActionBehaviours.AddRetcodeCheck | ActionBehaviours.RunOutOfTransactionScope, Behaviour(Sql2005, ScriptActions.Infos.Exec, (ModelAction)options[0]));
			Assert.Equal(ActionBehaviours.AddRetcodeCheck, Behaviour(Sql2005, ScriptActions.Infos.Exec, (ModelAction)options[1]));
		}

		[Fact]
		public void AProcedureTheBehavioursDoNotListIsNotFound()
		{
			var procedure = Edit(ScriptActions.Infos.Create, Dbo(("p_orders", T.Procedure.Index | 131)), Edit(ScriptActions.Infos.Alter, Dbo()));
			procedure.Properties.SetProperty(P.Body, "CREATE PROCEDURE dbo.p_orders AS RETURN");

			Assert.Null(Behaviour(Sql2000, ScriptActions.Infos.Exec, (ModelAction)Saved(procedure, Sql2000)[0]));
		}

		[Fact]
		public void ACreateHasTheBehaviourOfItsItemType()
		{
			Assert.Equal(ActionBehaviours.None, Behaviour(Sql2000, ScriptActions.Infos.Create, Edit(ScriptActions.Infos.Create, Dbo(("p_orders", T.Procedure.Index | 131)))));
			// Only the value or'ed into the type index differs from the line above, and on Sql2000
			// that alone turns None into no behaviour.
			Assert.Null(Behaviour(Sql2000, ScriptActions.Infos.Create, Edit(ScriptActions.Infos.Create, Dbo(("p_orders", T.Procedure.Index | 67)))));
			Assert.Equal(ActionBehaviours.None, Behaviour(Sql2005, ScriptActions.Infos.Create, Edit(ScriptActions.Infos.Create, Dbo(("p_orders", T.Procedure.Index | 67)))));
		}

		[Fact]
		public void AnAlterAuthorizationHasABehaviourFrom2005On()
		{
			// Made straight from a new ActionContainer rather than by conversion; it has a
			// behaviour on Sql2005 but none on Sql2000.
			var authorization = (ModelAction)new ActionContainer().CreateActionEdit(ScriptActions.Infos.AlterAuthorization);

			Assert.Null(Behaviour(Sql2000, ScriptActions.Infos.AlterAuthorization, authorization));
			Assert.Equal(ActionBehaviours.None, Behaviour(Sql2005, ScriptActions.Infos.AlterAuthorization, authorization));
		}

		public static IEnumerable<object[]> GenerationOptions()
		{
			yield return new object[] { new SPGenerationContext { ParameterNameOrdered = true },
				"EXEC sp_fulltext_column @action = 'add', @colname = N'body', @language = 0x409, @tabname = N'[dbo].[docs]', @type_colname = NULL" };
			yield return new object[] { new SPGenerationContext { ParameterNameOrdered = true, FillEmptyParameterByDefault = true },
				"EXEC sp_fulltext_column @action = 'add', @colname = N'body', @language = 0x409, @tabname = N'[dbo].[docs]', @type_colname = DEFAULT" };
			yield return new object[] { new SPGenerationContext { PrintParameterNames = false },
				"EXEC sp_fulltext_column N'[dbo].[docs]', N'body', 'add', 0x409" };
			yield return new object[] { new SPGenerationContext { NumberPrintType = NumberPrintTypes.Dec },
				"EXEC sp_fulltext_column @tabname = N'[dbo].[docs]', @colname = N'body', @action = 'add', @language = 1033" };
		}

		[Theory]
		[MemberData(nameof(GenerationOptions))]
		public void TheGenerationContextShapesTheExec(SPGenerationContext options, string expected)
		{
			var index = Edit(ScriptActions.Infos.Create, Dbo(("docs", T.Table.Index), ("docs", T.FullTextIndex.Index)));
			var column = Edit(ScriptActions.Infos.Create, Levels(6, ("body", T.FullTextIndexColumn.Index)), index);
			column.Properties.SetProperty(P.LanguageLocalize, LanguageLCID.English);

			Convert(column, Sql2000, new ConvertingContext(options));

			Assert.Equal(new[] { expected }, Scripts(column));
		}

		[Fact]
		public void AValueWithoutItsNameKeepsThePlaceOfTheDefaultsBeforeIt()
		{
			var login = Edit(ScriptActions.Infos.Create, Levels(3, ("app_user", T.ServerPrincipal.Index | 515)));
			login.Properties.SetProperty(P.DefaultDatabase, "master");

			// Without names, the unset second parameter prints NULL, so 'master' stays in the
			// third place.
			Convert(login, Sql2000, new ConvertingContext(new SPGenerationContext { PrintParameterNames = false }));

			Assert.Equal(new[] { "EXEC sp_addlogin N'app_user', NULL, N'master'" }, Scripts(login));
		}

		[Fact]
		public void ABoolIsPrintedTheFirstWayOfThePriorityTheParameterAllows()
		{
			var index = Edit(ScriptActions.Infos.Alter, Dbo(("orders", T.Table.Index), ("ix_qty", T.Index.Index)));
			index.Properties.SetProperty(P.AllowPageLocks, false);
			// The output 'NO' shows that OnOff, first in the priority, is not allowed for this
			// parameter, so YesNoQuoted is used.
			var options = new SPGenerationContext { BoolValuePrintTypePriority = new[] { BoolValueTypes.OnOff, BoolValueTypes.YesNoQuoted } };

			Convert(index, Sql2000, new ConvertingContext(options));

			Assert.Equal(new[] { "EXEC sp_indexoption @IndexNamePattern  = N'[dbo].[orders].[ix_qty]', @OptionName  = 'AllowPageLocks', @OptionValue  = 'NO'" }, Scripts(index));
		}
	}
}
