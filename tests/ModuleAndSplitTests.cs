
/*
 * Checks how the converter moves module bodies and some properties out of an edit into new edits.
 * A procedure body is wrapped in sp_executesql when an owner up its chain holds the procedure's
 * object. Under a bare container the body stays as it is, with status Default. Disabled triggers,
 * untrusted constraints, file group properties and file table indexes are each split into edits of
 * the object that holds them. The moved property leaves the original edit.
 */
namespace Quest.Schema.MSSQL.ActionConverter.Tests
{
	public class ModuleAndSplitTests
	{
		/// <summary>
		/// Creates a procedure edit under the given owner. The body holds a quoted literal, so the
		/// wrapped script shows the quote doubled: 'x' becomes ''x''.
		/// </summary>
		private static DDLPropActionEdit Procedure(ActionOwner owner)
		{
			var edit = Edit(ScriptActions.Infos.Create, Dbo(("p_orders", T.Procedure.Index | 131)), owner);
			edit.Properties.SetProperty(P.Body, "CREATE PROCEDURE dbo.p_orders AS SELECT 'x'");
			return edit;
		}

		[Fact]
		public void ABodyUnderAnOwnerThatHoldsItIsExecutedBySpExecutesql()
		{
			var root = new ActionContainer();
			// The owner is an alter of the dbo schema, which holds dbo.p_orders. That owner sits
			// in its own container.
			var edit = Procedure(Edit(ScriptActions.Infos.Alter, Dbo(), root));
			// BeginGroup is set first, so the test can see the conversion clear it once the body
			// is wrapped.
			edit.BeginGroup = true;

			Assert.Equal(SavingActionStatuses.Ignore, Convert(edit, Sql2000));
			Assert.Equal(new[] { "EXEC sp_executesql @stmt = N'CREATE PROCEDURE dbo.p_orders AS SELECT ''x'''" }, Scripts(edit));
			Assert.False(edit.BeginGroup);
		}

		[Fact]
		public void ABodyUnderTheScriptRootStaysAsItIs()
		{
			// Only a container is above the edit, so no owner holds the procedure. Nothing is
			// wrapped and no sub-action is saved.
			var edit = Procedure(new ActionContainer());

			Assert.Equal(SavingActionStatuses.Default, Convert(edit, Sql2000));
			Assert.Empty(edit.SubActions);
		}

		[Fact]
		public void TheWalkUpTheOwnersPassesAnOwnerThatDoesNotHoldTheObject()
		{
			var schema = Edit(ScriptActions.Infos.Alter, Dbo(), new ActionContainer());
			// Both procedures sit under an alter of the orders table, which does not hold
			// dbo.p_orders. Only onSchema has a further owner, the dbo alter. Only it reaches a
			// holder on the walk up, so only it is wrapped and returns Ignore.
			var onRoot = Procedure(Edit(ScriptActions.Infos.Alter, Dbo(("orders", T.Table.Index)), new ActionContainer()));
			var onSchema = Procedure(Edit(ScriptActions.Infos.Alter, Dbo(("orders", T.Table.Index)), schema));

			Assert.Equal(SavingActionStatuses.Default, Convert(onRoot, Sql2000));
			Assert.Equal(SavingActionStatuses.Ignore, Convert(onSchema, Sql2000));
		}

		[Fact]
		public void ATriggerCreatedDisabledOn2000IsDisabledByAnAlterOfItsTable()
		{
			// On 2000, IsDisabled leaves the trigger create. It moves to a new sub-edit of the
			// parent table named by P.ParentObject. That sub-edit carries the flag and holds an
			// edit of the trigger as its own single sub-action.
			var edit = Edit(ScriptActions.Infos.Create, Dbo(("tr_orders", T.DMLTrigger.Index | 128)));
			edit.Properties.SetProperty(P.Body, "CREATE TRIGGER tr_orders ON dbo.orders FOR INSERT AS RETURN");
			edit.Properties.SetProperty(P.IsDisabled, true);
			edit.Properties.SetProperty(P.ParentObject, Dbo(("orders", T.Table.Index)));

			Assert.Equal(SavingActionStatuses.Default, Convert(edit, Sql2000));

			var table = Assert.IsType<DDLPropActionEdit>(Assert.Single(edit.SubActions));
			Assert.Equal("[dbo].[orders]", table.Obj.FullName);
			Assert.True(table.Properties.GetProperty(P.IsDisabled).Value);
			Assert.Equal("[dbo].[tr_orders]", Assert.IsType<DDLPropActionEdit>(Assert.Single(table.SubActions)).Obj.FullName);
			Assert.False(edit.Properties.Contains(P.IsDisabled));
		}

		[Fact]
		public void ATriggerAlterOn2005IsSplitUnlessItOnlyDisablesTheTrigger()
		{
			// An alter that only sets IsDisabled is left whole, with no sub-action. An alter that
			// also carries a body gets a separate edit of the trigger itself that carries
			// IsDisabled.
			var onlyDisabled = Edit(ScriptActions.Infos.Alter, Dbo(("tr_orders", T.DMLTrigger.Index | 128)));
			onlyDisabled.Properties.SetProperty(P.IsDisabled, true);
			onlyDisabled.Properties.SetProperty(P.ParentObject, Dbo(("orders", T.Table.Index)));
			var withBody = Edit(ScriptActions.Infos.Alter, Dbo(("tr_orders", T.DMLTrigger.Index | 128)), new ActionContainer());
			withBody.Properties.SetProperty(P.Body, "ALTER TRIGGER tr_orders ON dbo.orders FOR INSERT AS RETURN");
			withBody.Properties.SetProperty(P.IsDisabled, true);
			withBody.Properties.SetProperty(P.ParentObject, Dbo(("orders", T.Table.Index)));

			Assert.Equal(SavingActionStatuses.Default, Convert(onlyDisabled, Sql2005));
			Assert.Equal(SavingActionStatuses.Default, Convert(withBody, Sql2005));

			Assert.Empty(onlyDisabled.SubActions);
			var disable = Assert.IsType<DDLPropActionEdit>(Assert.Single(withBody.SubActions));
			Assert.Equal("[dbo].[tr_orders]", disable.Obj.FullName);
			Assert.True(disable.Properties.GetProperty(P.IsDisabled).Value);
		}

		[Fact]
		public void AConstraintCreatedNotTrustedIsCheckedByAnAlterOfItsTable()
		{
			var create = Edit(ScriptActions.Infos.Create, Dbo(("orders", T.Table.Index)));
			// Under a create of orders, the check's IsNotTrusted moves into a sub-edit of the
			// table, which holds the check as its single sub-action. The conversion returns
			// Ignore.
			var underCreate = Edit(ScriptActions.Infos.Create, Levels(6, ("ck_qty", T.Check.Index)), create);
			underCreate.Properties.SetProperty(P.IsNotTrusted, true);
			var alter = Edit(ScriptActions.Infos.Alter, Dbo(("orders", T.Table.Index)));
			// Under an alter of orders, IsNotTrusted ends up on that owning alter. The check's one
			// sub-action carries its disabled setting without IsNotTrusted.
			var underAlter = Edit(ScriptActions.Infos.Create, Levels(6, ("ck_qty", T.Check.Index)), alter);
			underAlter.Properties.SetProperty(P.IsNotTrusted, true);
			underAlter.Properties.SetProperty(P.IsDisabled, true);

			Assert.Equal(SavingActionStatuses.Ignore, Convert(underCreate, Sql2000));
			Convert(underAlter, Sql2000);

			var table = Assert.IsType<DDLPropActionEdit>(Assert.Single(underCreate.SubActions));
			Assert.Equal("[dbo].[orders]", table.Obj.FullName);
			Assert.True(table.Properties.GetProperty(P.IsNotTrusted).Value);
			Assert.Equal("[ck_qty]", Assert.IsType<DDLPropActionEdit>(Assert.Single(table.SubActions)).Obj.FullName);
			var disable = Assert.IsType<DDLPropActionEdit>(Assert.Single(underAlter.SubActions));
			Assert.False(disable.Properties.Contains(P.IsNotTrusted));
			Assert.True(alter.Properties.GetProperty(P.IsNotTrusted).Value);
		}

		[Fact]
		public void FileGroupPropertiesGetOneAlterEach()
		{
			var database = Edit(ScriptActions.Infos.Alter, Levels(3, ("orders_db", 589824)));
			// Two properties on the file group give two sub-actions. Each is an edit of orders_db
			// holding one file-group edit with a single property, and the create is left with no
			// properties.
			var edit = Edit(ScriptActions.Infos.Create, Levels(4, ("fg_data", T.FileGroup.Index | 515)), database);
			edit.Properties.SetProperty(P.IsDisabled, true);
			edit.Properties.SetProperty(P.Name, "fg_data2");

			Assert.Equal(SavingActionStatuses.Default, Convert(edit, Sql2005));

			Assert.Equal(2, edit.SubActions.Count);
			foreach (DDLPropActionEdit alter in edit.SubActions)
			{
				Assert.Equal("[orders_db]", alter.Obj.FullName);
				Assert.Equal(1, Assert.IsType<DDLPropActionEdit>(Assert.Single(alter.SubActions)).Properties.Count);
			}
			Assert.Equal(0, edit.Properties.Count);
		}

		[Fact]
		public void AnIndexOfAFileTableOn2012MovesUnderAnAlterOfTheTable()
		{
			// On 2012 this index create returns Ignore. A new Alter of documents takes its place,
			// holding a create of ix_name.
			var table = Edit(ScriptActions.Infos.Create, Dbo(("documents", T.Table.Index | 5)));
			var edit = Edit(ScriptActions.Infos.Create, Levels(6, ("ix_name", T.Index.Index | 9)), table);

			Assert.Equal(SavingActionStatuses.Ignore, Convert(edit, Sql2012));

			var alter = Assert.IsType<DDLPropActionEdit>(Assert.Single(edit.SubActions));
			Assert.Equal(ScriptActions.Infos.Alter, alter.Info);
			Assert.Equal("[dbo].[documents]", alter.Obj.FullName);
			var moved = Assert.IsType<DDLPropActionEdit>(Assert.Single(alter.SubActions));
			Assert.Equal(ScriptActions.Infos.Create, moved.Info);
			Assert.Equal("[ix_name]", moved.Obj.FullName);
		}
	}
}
