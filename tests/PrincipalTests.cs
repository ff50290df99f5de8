/*
 * Checks that login, user, role, application role, role member and alias actions on 2000 each
 * become one system procedure call with status Ignore. Separate tests cover a SID written in hex,
 * a role owner omitted when it is dbo, and an Error for the drop of a Login-typed object. They
 * also cover a 2005 role create that keeps itself and saves an alter authorization, and an alias
 * that has no conversion on 2012.
 */
using Quest.Schema.Common.Interfaces.ObjectProperties;
using Quest.Schema.MSSQL.Actions.ActionEdits;

namespace Quest.Schema.MSSQL.ActionConverter.Tests
{
	public class PrincipalTests
	{
		/// <summary>
		/// Each row gives the action, the object levels, a delegate that fills the edit's
		/// properties, and the single script expected.
		/// </summary>
		public static IEnumerable<object[]> PrincipalActions()
		{
			// Leaves the properties empty, for rows whose script needs only the names in the
			// levels.
			var none = new Action<PropertyCollection>(p => { });
			var login = Levels(3, ("app_user", T.ServerPrincipal.Index | 515));
			// This object differs from login only in the value ORed onto its type. It leads to
			// sp_grantlogin and sp_revokelogin instead of sp_addlogin and sp_droplogin.
			var windowsLogin = Levels(3, ("DOM\\joe", T.ServerPrincipal.Index | 517));
			// A role member is named by two levels, role then member, which fill @rolename and
			// @membername.
			var member = Levels(4, ("readers", T.Role.Index), ("u1", T.RoleMember.Index));
			var alias = Levels(4, ("al", T.DatabasePrincipalAlias.Index));
			// The alias takes its login and its mapped user from properties, not from its level
			// name al. The drop row uses only the login.
			Action<PropertyCollection> aliasProperties = p => { p.SetProperty(P.ReferencedLogin, login); p.SetProperty(P.AliasedUser, Levels(4, ("dbo", T.User.Index))); };
			// The quote in the password is doubled inside the N literal, so pa'ss becomes
			// N'pa''ss'.
			yield return new object[] { ScriptActions.Infos.Create, login, new Action<PropertyCollection>(p => { p.SetProperty(P.Password, "pa'ss"); p.SetProperty(P.DefaultDatabase, "master"); }),
				"EXEC sp_addlogin @loginame = N'app_user', @passwd = N'pa''ss', @defdb = N'master'" };
			yield return new object[] { ScriptActions.Infos.Create, windowsLogin, none, "EXEC sp_grantlogin @loginame = N'DOM\\joe'" };
			// The user create takes @loginame from the P.Login levels and @name_in_db from the
			// user's own level.
			yield return new object[] { ScriptActions.Infos.Create, Levels(4, ("u1", T.DatabasePrincipal.Index | 515)), new Action<PropertyCollection>(p => p.SetProperty(P.Login, login)),
				"EXEC sp_adduser @loginame = N'app_user', @name_in_db = N'u1'" };
			yield return new object[] { ScriptActions.Infos.Create, Levels(4, ("readers", T.DatabasePrincipal.Index | 518)), new Action<PropertyCollection>(p => p.SetProperty(P.AuthorizationPrincipal, Levels(4, ("u1", T.User.Index)))),
				"EXEC sp_addrole @rolename = N'readers', @ownername = N'u1'" };
			yield return new object[] { ScriptActions.Infos.Create, Levels(4, ("app", T.DatabasePrincipal.Index | 529)), new Action<PropertyCollection>(p => p.SetProperty(P.Password, "secret")),
				"EXEC sp_addapprole @rolename = N'app', @password = N'secret'" };
			yield return new object[] { ScriptActions.Infos.Create, member, none, "EXEC sp_addrolemember @rolename = N'readers', @membername = N'u1'" };
			yield return new object[] { ScriptActions.Infos.Create, alias, aliasProperties, "EXEC sp_addalias @loginame = N'app_user', @name_in_db = N'dbo'" };
			yield return new object[] { ScriptActions.Infos.Drop, login, none, "EXEC sp_droplogin @loginame = N'app_user'" };
			yield return new object[] { ScriptActions.Infos.Drop, windowsLogin, none, "EXEC sp_revokelogin @loginame = N'DOM\\joe'" };
			yield return new object[] { ScriptActions.Infos.Drop, Levels(4, ("u1", T.User.Index)), none, "EXEC sp_dropuser @name_in_db = N'u1'" };
			yield return new object[] { ScriptActions.Infos.Drop, Levels(4, ("readers", T.Role.Index)), none, "EXEC sp_droprole @rolename = N'readers'" };
			yield return new object[] { ScriptActions.Infos.Drop, Levels(4, ("app", T.ApplicationRole.Index)), none, "EXEC sp_dropapprole @rolename = N'app'" };
			yield return new object[] { ScriptActions.Infos.Drop, member, none, "EXEC sp_droprolemember @rolename = N'readers', @membername = N'u1'" };
			yield return new object[] { ScriptActions.Infos.Drop, alias, aliasProperties, "EXEC sp_dropalias @loginame = N'app_user'" };
		}

		[Theory]
		[MemberData(nameof(PrincipalActions))]
		public void PrincipalActionsOn2000BecomeTheirSystemProcedures(ActionInfo info, Quest.Schema.Common.Interfaces.Tree.Search.SearchLevels<string> obj, Action<PropertyCollection> properties, string expected)
		{
			var edit = Edit(info, obj);
			// The delegate fills the properties after the edit exists and before conversion reads
			// them.
			properties(edit.Properties);

			Assert.Equal(SavingActionStatuses.Ignore, Convert(edit, Sql2000));
			Assert.Equal(new[] { expected }, Scripts(edit));
		}

		[Fact]
		public void ALoginSidIsPrintedInHex()
		{
			var edit = Edit(ScriptActions.Infos.Create, Levels(3, ("app_user", T.ServerPrincipal.Index | 515)));
			// The bytes 0x01 and 0xAB are written as one unquoted hex literal, 0x01AB.
			edit.Properties.SetProperty(P.SID, new byte[] { 0x01, 0xAB });

			Convert(edit, Sql2000);

			Assert.Equal(new[] { "EXEC sp_addlogin @loginame = N'app_user', @sid = 0x01AB" }, Scripts(edit));
		}

		[Fact]
		public void AParameterLeftAtItsDefaultIsOmitted()
		{
			var edit = Edit(ScriptActions.Infos.Create, Levels(4, ("readers", T.DatabasePrincipal.Index | 518)));
			// With dbo as the owner, @ownername is left out, unlike the theory row whose owner is
			// u1.
			edit.Properties.SetProperty(P.AuthorizationPrincipal, Levels(4, ("dbo", T.User.Index)));

			Convert(edit, Sql2000);

			Assert.Equal(new[] { "EXEC sp_addrole @rolename = N'readers'" }, Scripts(edit));
		}

		[Fact]
		public void TheDropOfALoginObjectIsAnError()
		{
			// This object uses T.Login, not the ServerPrincipal type the drop rows use, and gives
			// Error with no sub-action.
			var edit = Edit(ScriptActions.Infos.Drop, Levels(3, ("app_user", T.Login.Index)));

			Assert.Equal(SavingActionStatuses.Error, Convert(edit, Sql2000));
			Assert.Empty(edit.SubActions);
		}

		[Fact]
		public void ARoleOn2005KeepsItsCreateAndSavesAnAlterAuthorization()
		{
			var edit = Edit(ScriptActions.Infos.Create, Levels(4, ("readers", T.DatabasePrincipal.Index | 518)));
			// On 2005 the owner leaves the create and becomes an alter authorization. Its object
			// and its principal both carry the DatabasePrincipal type index, even though the
			// principal was given as a user.
			edit.Properties.SetProperty(P.AuthorizationPrincipal, Levels(4, ("u1", T.User.Index)));

			Assert.Equal(SavingActionStatuses.Default, Convert(edit, Sql2005));

			var authorization = Assert.IsType<AlterAuthorizationActionEdit>(Assert.Single(edit.SubActions));
			Assert.Equal("[readers]", authorization.Obj.FullName);
			Assert.Equal(T.DatabasePrincipal.Index, authorization.Obj.LastLevelTypeIndex);
			Assert.Equal("[u1]", authorization.Principal.FullName);
			Assert.Equal(T.DatabasePrincipal.Index, authorization.Principal.LastLevelTypeIndex);
			Assert.False(edit.Properties.Contains(P.AuthorizationPrincipal));
		}

		[Fact]
		public void AnAliasHasNoConversionFrom2012()
		{
			// On 2012 an alias create returns None.
			var edit = Edit(ScriptActions.Infos.Create, Levels(4, ("al", T.DatabasePrincipalAlias.Index)));

			Assert.Equal(SavingActionStatuses.None, Convert(edit, Sql2012));
		}
	}
}
