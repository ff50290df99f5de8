/*
 * Checks that after Start sets up the SQL Server 2000 target, a login create converts to an
 * sp_addlogin call and the behaviour selector for that target holds a set for Exec actions.
 */
using Quest.Schema.Common.Interfaces.Base;
using Quest.Schema.MSSQL.ActionConverter.ActionBehaviour;

namespace Quest.Schema.MSSQL.ActionConverter.Tests
{
	public class StartUpTests
	{
		[Fact]
		public void TheRegisteredPreInitializationBuildsTheRegistriesForAConversion()
		{
			Start(Sql2000);
			var login = Edit(ScriptActions.Infos.Create, Levels(3, ("app_user", ObjType.Infos.ServerPrincipal.Index | 515)));
			// The embedded quote checks that the password literal has its single quotes doubled.
			login.Properties.SetProperty(ObjProperty.Infos.Password, "pa'ss");

			Assert.Equal(SavingActionStatuses.Ignore, new ActionVirtualConverter(Sql2000).Convert(login));
			Assert.Equal(new[] { "EXEC sp_addlogin @loginame = N'app_user', @passwd = N'pa''ss'" }, Scripts(login));
			ISet<ModelAction, ActionBehaviourStrategy> behaviours;
			Assert.True(ActionBehaviour.Selectors.GetSelector(Sql2000).TryGetSet(ScriptActions.Infos.Exec, out behaviours));
		}
	}
}
