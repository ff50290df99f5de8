using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Scripter;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Scripter;
using Quest.Schema.MSSQL.Actions;
using Quest.Shared;

namespace Quest.Schema.MSSQL.ActionConverter.Tests
{
	/// <summary>The host's part: targets, the start-up, action edits, and the scripts of what an action saved.</summary>
	internal static class Host
	{
		public static readonly TwoPartTarget Sql2000 = Target(8, ServerEngineEditions.Standard);
		public static readonly TwoPartTarget Sql2005 = Target(9, ServerEngineEditions.Standard);
		public static readonly TwoPartTarget Sql2012 = Target(11, ServerEngineEditions.Enterprise);
		public static readonly TwoPartTarget Azure2012 = Target(11, ServerEngineEditions.SQLAzure);

		public static TwoPartTarget Target(int major, ServerEngineEditions edition)
		{
			// The target is one version and one edition, for example 8.0 to 8.0, Standard.
			var version = new Version(major, 0);
			return new TwoPartTarget(new IntervalDivisor<Version>(version, version), new ArrayDivisor<ServerEngineEditions>(edition));
		}

		/// <summary>Starts the converter the way the host does.</summary>
		public static void Start(TwoPartTarget target)
		{
			// Runs on every Convert and every Behaviour call, so one test starts the converter
			// several times.
			DependencyInjectionInitializer.Initialize();
			GlobalServices.Get<PreInitializationService>(ProviderPlatforms.MSSQL).Run(target);
		}

		public static SearchLevels<string> Levels(byte beginTreeLevel, params (string Name, int Type)[] levels)
		{
			return new SearchLevels<string>(beginTreeLevel, levels.Select(level => new SearchLevel<string>(level.Name, level.Type)).ToArray());
		}

		/// <summary>An object of the dbo schema: its levels from the schema (tree level 4) on.</summary>
		public static SearchLevels<string> Dbo(params (string Name, int Type)[] levels)
		{
			// The dbo level is put first at tree level 4, so Dbo(("orders", table)) gives dbo,
			// orders from level 4 on.
			return Levels(4, new[] { ("dbo", ObjType.Infos.Schema.Index) }.Concat(levels).ToArray());
		}

		public static DDLPropActionEdit Edit(ActionInfo info, SearchLevels<string> obj, ActionOwner owner = null)
		{
			// Without an owner, each edit gets a container of its own.
			return (DDLPropActionEdit)(owner ?? new ActionContainer()).CreateActionEdit(info, obj);
		}

		public static SavingActionStatuses Convert(IActionEdit edit, TwoPartTarget target, ConvertingContext context = null)
		{
			Start(target);
			// With no context given, the converter's own constructor is used.
			return context == null ? new ActionVirtualConverter(target).Convert(edit) : new ActionVirtualConverter(target, context).Convert(edit);
		}

		public static string Script(IActionEdit action)
		{
			// Always scripts for Sql2000 without auto delimiters, whatever target the action was
			// converted for.
			return ScriptGeneratorFactory.Create(Sql2000, new ScripterOptions { AutoDelimiters = false }, null).GenerateScript(action);
		}

		/// <summary>The scripts of the sub-actions the action saved, then of its suspended ones.</summary>
		public static IList<string> Scripts(ActionOwner action)
		{
			// Sub-actions come before suspended ones in the result.
			return action.SubActions.Concat(action.SuspendedActions).Select(Script).ToList();
		}
	}
}
