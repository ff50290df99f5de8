/*
 * Checks how full-text catalogs, indexes and index columns become sp_fulltext_catalog,
 * sp_fulltext_table and sp_fulltext_column calls. On 2000 an index create becomes one sub-action,
 * plus suspended calls for its change tracking, background update and disabled settings. On 2005
 * the create stays as it is, and only the disabled and background settings split off. Every index
 * edit is built under the docs table, so the scripts name [dbo].[docs].
 */
using Quest.Schema.MSSQL.Interfaces.Utils.Languages;

namespace Quest.Schema.MSSQL.ActionConverter.Tests
{
	public class FullTextTests
	{
		/// <summary>
		/// The table and its full-text index share the name docs, at two consecutive levels under
		/// the dbo schema.
		/// </summary>
		private static DDLPropActionEdit Index(ActionInfo info)
		{
			return Edit(info, Dbo(("docs", T.Table.Index), ("docs", T.FullTextIndex.Index)));
		}

		[Fact]
		public void ACatalogIsCreatedWithItsPathAndDropped()
		{
			// The catalog sits at tree level 4 with no schema level, so the script names it bare
			// as ftc.
			var create = Edit(ScriptActions.Infos.Create, Levels(4, ("ftc", T.FullTextCatalog.Index)));
			create.Properties.SetProperty(P.Path, "D:\\ft");
			var drop = Edit(ScriptActions.Infos.Drop, Levels(4, ("ftc", T.FullTextCatalog.Index)));

			Assert.Equal(SavingActionStatuses.Ignore, Convert(create, Sql2000));
			Assert.Equal(SavingActionStatuses.Ignore, Convert(drop, Sql2000));
			Assert.Equal(new[] { "EXEC sp_fulltext_catalog @ftcat  = N'ftc', @action  = 'create', @path  = N'D:\\ft'" }, Scripts(create));
			Assert.Equal(new[] { "EXEC sp_fulltext_catalog @ftcat  = N'ftc', @action  = 'drop'" }, Scripts(drop));
		}

		[Fact]
		public void AnIndexCreatedOn2000ScriptsItsSettingsAsSuspendedCalls()
		{
			var edit = Index(ScriptActions.Infos.Create);
			// The create call needs both the catalog and the referenced key index. The key index
			// is written by its last name alone, pk_docs.
			edit.Properties.SetProperty(P.FullTextCatalog, Levels(4, ("ftc", T.FullTextCatalog.Index)));
			edit.Properties.SetProperty(P.ReferencedIndex, Dbo(("docs", T.Table.Index), ("pk_docs", T.Index.Index)));
			edit.Properties.SetProperty(P.IsDisabled, true);
			// The three settings after the create each give one suspended call. Scripts lists them
			// after the single sub-action, in the order tracking, background update, deactivate.
			edit.Properties.SetProperty(P.ChangeTracking, 0);
			edit.Properties.SetProperty(P.BackgroundUpdateFullTextIndex, true);

			Assert.Equal(SavingActionStatuses.Ignore, Convert(edit, Sql2000));
			Assert.Single(edit.SubActions);
			Assert.Equal(3, edit.SuspendedActions.Count);
			Assert.Equal(new[]
			{
				"EXEC sp_fulltext_table @tabname  = N'[dbo].[docs]', @action  = 'create', @ftcat  = N'ftc', @keyname  = N'pk_docs'",
				"EXEC sp_fulltext_table @tabname  = N'[dbo].[docs]', @action  = 'start_change_tracking'",
				"EXEC sp_fulltext_table @tabname  = N'[dbo].[docs]', @action  = 'start_background_updateindex'",
				"EXEC sp_fulltext_table @tabname  = N'[dbo].[docs]', @action  = 'deactivate'"
			}, Scripts(edit));
		}

		[Fact]
		public void AnIndexWithoutACatalogIsRefused()
		{
			// Without a P.FullTextCatalog property, the create throws instead of saving a call.
			var error = Assert.Throws<ApplicationException>(() => Convert(Index(ScriptActions.Infos.Create), Sql2000));
			Assert.Equal("Catalog is undefined in full text index create action!", error.Message);
		}

		[Fact]
		public void AnIndexDropBecomesTheTableDrop()
		{
			// A drop of the index is scripted as a drop of the full-text table, and needs no
			// catalog.
			var edit = Index(ScriptActions.Infos.Drop);

			Convert(edit, Sql2000);

			Assert.Equal(new[] { "EXEC sp_fulltext_table @tabname  = N'[dbo].[docs]', @action  = 'drop'" }, Scripts(edit));
		}

		[Fact]
		public void AColumnIsAddedWithItsLanguageAndDropped()
		{
			var index = Index(ScriptActions.Infos.Create);
			// Column edits start at tree level 6 and are owned by the index edit. The table name
			// [dbo].[docs] in their scripts comes from that owner.
			var add = Edit(ScriptActions.Infos.Create, Levels(6, ("body", T.FullTextIndexColumn.Index)), index);
			// English is written as the hex LCID 0x409 after @language.
			add.Properties.SetProperty(P.LanguageLocalize, LanguageLCID.English);
			var drop = Edit(ScriptActions.Infos.Drop, Levels(6, ("body", T.FullTextIndexColumn.Index)), index);

			Convert(add, Sql2000);
			Convert(drop, Sql2000);

			Assert.Equal(new[] { "EXEC sp_fulltext_column @tabname = N'[dbo].[docs]', @colname = N'body', @action = 'add', @language = 0x409" }, Scripts(add));
			Assert.Equal(new[] { "EXEC sp_fulltext_column @tabname = N'[dbo].[docs]', @colname = N'body', @action = 'drop'" }, Scripts(drop));
		}

		[Fact]
		public void AnIndexCreatedOn2005KeepsItsCreateAndSplitsOffItsDisabledAndBackgroundSettings()
		{
			var edit = Index(ScriptActions.Infos.Create);
			edit.Properties.SetProperty(P.IsDisabled, true);
			edit.Properties.SetProperty(P.BackgroundUpdateFullTextIndex, false);
			edit.Properties.SetProperty(P.ChangeTracking, 1);

			// Default means the create itself stays. The first suspended action is the background
			// call; false gives stop_background_updateindex. The second is an Alter carrying
			// IsDisabled, which leaves the create, while ChangeTracking stays on the create.
			Assert.Equal(SavingActionStatuses.Default, Convert(edit, Sql2005));

			Assert.Equal("EXEC sp_fulltext_table @tabname  = N'[dbo].[docs]', @action  = 'stop_background_updateindex'", Script(edit.SuspendedActions[0]));
			var disable = Assert.IsType<DDLPropActionEdit>(edit.SuspendedActions[1]);
			Assert.Equal(ScriptActions.Infos.Alter, disable.Info);
			Assert.True(disable.Properties.GetProperty(P.IsDisabled).Value);
			Assert.True(edit.Properties.Contains(P.ChangeTracking));
			Assert.False(edit.Properties.Contains(P.IsDisabled));
		}
	}
}
