// The host's part: start the converter, run the MSSQL pre-initialization for SQL Server 2000, convert
// the Create of a SQL login with a password, and print the status and the script of each saved action.
using System;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Scripter;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Scripter;
using Quest.Schema.MSSQL.ActionConverter;
using Quest.Schema.MSSQL.Actions;
using Quest.Schema.MSSQL.Interfaces;
using Quest.Shared;

var sql2000 = new TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>(
	new IntervalDivisor<Version>(new Version(8, 0), new Version(8, 0)), new ArrayDivisor<ServerEngineEditions>(ServerEngineEditions.Standard));

DependencyInjectionInitializer.Initialize();
GlobalServices.Get<PreInitializationService>(ProviderPlatforms.MSSQL).Run(sql2000);

var script = new ActionContainer();
var login = (DDLPropActionEdit)script.CreateActionEdit(ScriptActions.Infos.Create,
	new SearchLevels<string>(3, new SearchLevel<string>("app_user", ObjType.Infos.ServerPrincipal.Index | CreateObjectType.Infos.Login.Index)));
login.Properties.SetProperty(ObjProperty.Infos.Password, "pa'ss");

var status = new ActionVirtualConverter(sql2000).Convert(login);
Console.WriteLine(status);
var scripter = ScriptGeneratorFactory.Create(sql2000, new ScripterOptions { AutoDelimiters = false }, null);
foreach (var action in login.SubActions)
	Console.WriteLine(scripter.GenerateScript(action));
