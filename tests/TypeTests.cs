/*
 * Tests how user-defined type actions convert for each server target. On 2000 a create becomes
 * sp_addtype, and the type's default and rule are bound by its bare name; the action itself is
 * ignored. On 2005 the create is kept, and only the binding is scripted, using the owner-qualified
 * name. A drop becomes sp_droptype. The last test checks that sp_addtype accepts an owner
 * parameter only on the 2000 target.
 */
using Quest.Schema.MSSQL.ActionConverter.Procedures;

namespace Quest.Schema.MSSQL.ActionConverter.Tests
{
	public class TypeTests
	{
		/// <summary>
		/// Builds a varchar type of length 10 with a dbo default, which the tests then extend with
		/// nullability or a rule.
		/// </summary>
		private static DDLPropActionEdit Zip(ActionInfo info)
		{
			var edit = Edit(info, Dbo(("zip", T.Type.Index | 645)));
			edit.Properties.SetProperty(P.NativeType, "varchar");
			edit.Properties.SetProperty(P.Length, 10);
			edit.Properties.SetProperty(P.Default, Dbo(("df_zero", T.Default.Index)));
			return edit;
		}

		[Fact]
		public void ATypeCreatedOn2000IsAddedThenItsDefaultAndRuleAreBoundToItsName()
		{
			var edit = Zip(ScriptActions.Infos.Create);
			edit.Properties.SetProperty(P.IsNullable, false);
			edit.Properties.SetProperty(P.Rule, Dbo(("rl_zip", T.Rule.Index)));

			Assert.Equal(SavingActionStatuses.Ignore, Convert(edit, Sql2000));
			Assert.Equal(new[]
			{
				"EXEC sp_addtype @typename = N'zip', @phystype = 'varchar(10)', @nulltype = 'NOT NULL', @owner = N'dbo'",
				"EXEC sp_bindefault @defname = N'[dbo].[df_zero]', @objname = N'[zip]', @futureonly = 'futureonly'",
				"EXEC sp_bindrule @rulename = N'[dbo].[rl_zip]', @objname = N'[zip]', @futureonly = 'futureonly'"
			}, Scripts(edit));
		}

		[Fact]
		public void ATypeCreatedOn2005KeepsItsCreateAndBindsToItsFullName()
		{
			var edit = Zip(ScriptActions.Infos.Create);

			Assert.Equal(SavingActionStatuses.Default, Convert(edit, Sql2005));
			Assert.Equal(new[] { "EXEC sp_bindefault @defname = N'[dbo].[df_zero]', @objname = N'[dbo].[zip]', @futureonly = 'futureonly'" }, Scripts(edit));
			// The default is removed from the action once its sp_bindefault call is scripted.
			Assert.False(edit.Properties.Contains(P.Default));
		}

		[Fact]
		public void ADecimalTypeNamesItsPrecisionAndScale()
		{
			var edit = Edit(ScriptActions.Infos.Create, Dbo(("amount", T.Type.Index | 645)));
			edit.Properties.SetProperty(P.NativeType, "decimal");
			edit.Properties.SetProperty(P.Precision, 10);
			edit.Properties.SetProperty(P.Scale, 2);

			Convert(edit, Sql2000);

			// Precision 10 and scale 2 give the physical type decimal(10,2), and with IsNullable
			// unset no @nulltype is written.
			Assert.Equal(new[] { "EXEC sp_addtype @typename = N'amount', @phystype = 'decimal(10,2)', @owner = N'dbo'" }, Scripts(edit));
		}

		[Fact]
		public void ATypeDropBecomesSpDroptype()
		{
			var edit = Edit(ScriptActions.Infos.Drop, Dbo(("zip", T.Type.Index | 645)));

			Assert.Equal(SavingActionStatuses.Ignore, Convert(edit, Sql2000));
			Assert.Equal(new[] { "EXEC sp_droptype @typename = N'zip'" }, Scripts(edit));
		}

		[Fact]
		public void TheOwnerOfSpAddtypeIsAParameterOn2000Only()
		{
			Start(Sql2005);
			ParameterList Parameters(TwoPartTarget target) => ProcedureGenerators.Generator.Value.GetSet(target).GetObject(Proc.Infos.sp_addtype).GenerateList(new SPGenerationContext());

			Parameters(Sql2000).AddParameter(Params.sp_addtype.owner, "dbo");
			// On 2005, adding the owner parameter throws ArgumentException, so owner is not a
			// parameter there.
			Assert.Throws<ArgumentException>(() => Parameters(Sql2005).AddParameter(Params.sp_addtype.owner, "dbo"));
		}
	}
}
