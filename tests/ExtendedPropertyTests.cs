
/*
 * Checks that an extended property of a column is scripted as an add, update or drop call that
 * names each level type and level name in turn. The theory runs on major versions 8 and 9. On
 * version 8 the schema level is written as USER, and on version 9 as SCHEMA. Each conversion
 * returns Ignore and leaves the call as its only sub-action.
 */
namespace Quest.Schema.MSSQL.ActionConverter.Tests
{
	public class ExtendedPropertyTests
	{
		public static IEnumerable<object[]> ColumnProperties()
		{
			yield return new object[] { 8, ScriptActions.Infos.Create, "EXEC sp_addextendedproperty @name = N'MS_Description', @value = N'Order id', @level0type = 'USER', @level0name = N'dbo', @level1type = 'TABLE', @level1name = N'orders', @level2type = 'COLUMN', @level2name = N'id'" };
			yield return new object[] { 9, ScriptActions.Infos.Create, "EXEC sp_addextendedproperty @name = N'MS_Description', @value = N'Order id', @level0type = 'SCHEMA', @level0name = N'dbo', @level1type = 'TABLE', @level1name = N'orders', @level2type = 'COLUMN', @level2name = N'id'" };
			yield return new object[] { 8, ScriptActions.Infos.Alter, "EXEC sp_updateextendedproperty @name = N'MS_Description', @value = N'Order id', @level0type = 'USER', @level0name = N'dbo', @level1type = 'TABLE', @level1name = N'orders', @level2type = 'COLUMN', @level2name = N'id'" };
			yield return new object[] { 9, ScriptActions.Infos.Drop, "EXEC sp_dropextendedproperty @name = N'MS_Description', @level0type = 'SCHEMA', @level0name = N'dbo', @level1type = 'TABLE', @level1name = N'orders', @level2type = 'COLUMN', @level2name = N'id'" };
		}

		[Theory]
		[MemberData(nameof(ColumnProperties))]
		public void AnExtendedPropertyOfAColumnNamesItsLevels(int major, ActionInfo info, string expected)
		{
			var edit = Edit(info, Dbo(("orders", T.Table.Index), ("id", T.Column.Index), ("MS_Description", T.ExtendedProperty.Index)));
			// The value is stored as an already quoted N literal and appears unchanged after
			// @value.
			edit.Properties.SetProperty(P.Value, "N'Order id'");

			Assert.Equal(SavingActionStatuses.Ignore, Convert(edit, Target(major, ServerEngineEditions.Standard)));
			Assert.Equal(new[] { expected }, Scripts(edit));
		}

		[Fact]
		public void ALevelTypeTheProcedureHasNoNameForIsAWrongLogicalBranch()
		{
			// A sequence is a level type with no name in the procedure call, so Convert throws
			// instead of returning a status.
			var edit = Edit(ScriptActions.Infos.Create, Dbo(("seq", T.Sequence.Index), ("MS_Description", T.ExtendedProperty.Index)));

			var error = Assert.Throws<ApplicationException>(() => Convert(edit, Sql2000));
			Assert.Equal("Wrong logical branch", error.Message);
		}
	}
}
