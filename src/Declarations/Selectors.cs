/*
 * Builds one selector per process that maps each script action (alter, create, drop, bind,
 * recompile) to a factory delegate producing a set of int-keyed pre-handling strategies, split by
 * a two-part divisor of version interval and engine-edition array. The static constructor fills
 * the selector before any member runs, as C# guarantees. Initialize passes through to the
 * selector's own initialization, and GetSelector returns the set selector for one divisor. All
 * shared state is the single readonly selector field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quest.Schema.Common.Base;
using Quest.Schema.Common.Base.Static.Typed;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.MSSQL.Interfaces;
using Quest.Schema.MSSQL.Interfaces.Divisors;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Base;
using Quest.Schema.Common.Actions.Declarations.ActionConverter;
using Quest.Schema.Common.Actions.Declarations.ActionConverter.Types;
using Quest.Schema.Common.Interfaces.Declarations;
using Quest.Schema.Common.Base.Static;

namespace Quest.Schema.MSSQL.ActionConverter.Declarations
{
	internal static class Selectors
	{
		/// <summary>
		/// Every factory fills its set against the same Divisors.Conditions, so the version and
		/// edition splits stay consistent across actions.
		/// </summary>
		static Selectors()
		{
			// The capacity is only a size hint taken from ScriptActions.Dictionary.Count; five
			// holders are listed here, and an action with no holder gets no generator from this
			// selector.
			var holders = new List<GeneratorHolder<ActionInfo, ISetGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, ISet<int, SavingActionPreHandlingStrategy<ConvertContext>>>>>(ScriptActions.Dictionary.Count)
			{
				new GeneratorHolder<ActionInfo, ISetGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, ISet<int, SavingActionPreHandlingStrategy<ConvertContext>>>>(
					ScriptActions.Infos.Alter,
					() =>
					{
						// Alter, Create and Drop each build a typed converter set in the same six
						// steps: common main types, common item types, main-type properties,
						// item-type properties, then converter types and converter properties,
						// each from its own action's declaration group.
						var set = new ConverterTypedSetGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, PropertyHolderContext, ConvertContext>();
						TypeDeclarations.Alter.FillCommonMainTypes(Divisors.Conditions, set);
						TypeDeclarations.Alter.FillCommonItemTypes(Divisors.Conditions, set);
						PropertyDeclarations.Alter.FillMainTypes(Divisors.Conditions, set);
						PropertyDeclarations.Alter.FillItemTypes(Divisors.Conditions, set);
						ConverterDeclarations.Alter.FillTypes(Divisors.Conditions, set);
						ConverterDeclarations.Alter.FillProperties(Divisors.Conditions, set);
						return set;
					}),
				new GeneratorHolder<ActionInfo, ISetGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, ISet<int, SavingActionPreHandlingStrategy<ConvertContext>>>>(
					ScriptActions.Infos.Create,
					() =>
					{
						// Same fill sequence as Alter, but drawn from the Create declaration
						// groups.
						var set = new ConverterTypedSetGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, PropertyHolderContext, ConvertContext>();
						TypeDeclarations.Create.FillCommonMainTypes(Divisors.Conditions, set);
						TypeDeclarations.Create.FillCommonItemTypes(Divisors.Conditions, set);
						PropertyDeclarations.Create.FillMainTypes(Divisors.Conditions, set);
						PropertyDeclarations.Create.FillItemTypes(Divisors.Conditions, set);
						ConverterDeclarations.Create.FillTypes(Divisors.Conditions, set);
						ConverterDeclarations.Create.FillProperties(Divisors.Conditions, set);
						return set;
					}),
				new GeneratorHolder<ActionInfo, ISetGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, ISet<int, SavingActionPreHandlingStrategy<ConvertContext>>>>(
					ScriptActions.Infos.Drop,
					() =>
					{
						// Same fill sequence as Alter, but drawn from the Drop declaration groups.
						var set = new ConverterTypedSetGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, PropertyHolderContext, ConvertContext>();
						TypeDeclarations.Drop.FillCommonMainTypes(Divisors.Conditions, set);
						TypeDeclarations.Drop.FillCommonItemTypes(Divisors.Conditions, set);
						PropertyDeclarations.Drop.FillMainTypes(Divisors.Conditions, set);
						PropertyDeclarations.Drop.FillItemTypes(Divisors.Conditions, set);
						ConverterDeclarations.Drop.FillTypes(Divisors.Conditions, set);
						ConverterDeclarations.Drop.FillProperties(Divisors.Conditions, set);
						return set;
					}),
				new GeneratorHolder<ActionInfo, ISetGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, ISet<int, SavingActionPreHandlingStrategy<ConvertContext>>>>(
					ScriptActions.Infos.Bind,
					() =>
					{
						// Bind uses a static value generator instead of the typed converter set;
						// it is created with Divisors.Conditions.All.More8 and gets only a single
						// FillCommon call from the Bind converter declarations.
						var set = new ValueStaticGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, int, SavingActionPreHandlingStrategy<ConvertContext>, TypedValueStaticSet<SavingActionPreHandlingStrategy<ConvertContext>>>(Divisors.Conditions.All.More8);
						ConverterDeclarations.Bind.FillCommon(Divisors.Conditions, set);
						return set;
					}),
				new GeneratorHolder<ActionInfo, ISetGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, ISet<int, SavingActionPreHandlingStrategy<ConvertContext>>>>(
					ScriptActions.Infos.Recompile,
					() =>
					{
						// Recompile follows the Bind pattern exactly, differing only in the
						// declaration group used for FillCommon.
						var set = new ValueStaticGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, int, SavingActionPreHandlingStrategy<ConvertContext>, TypedValueStaticSet<SavingActionPreHandlingStrategy<ConvertContext>>>(Divisors.Conditions.All.More8);
						ConverterDeclarations.Recompile.FillCommon(Divisors.Conditions, set);
						return set;
					})
			};
			// The holder list is copied to an array for the selector and is not kept after this
			// point.
			ms_selector = new GeneratorSelector<ActionInfo, TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, ISetGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, ISet<int, SavingActionPreHandlingStrategy<ConvertContext>>>, ISet<int, SavingActionPreHandlingStrategy<ConvertContext>>>(holders.ToArray());
		}
		/// <summary>
		/// Passes straight through to the selector built in the static constructor, so that
		/// constructor has already run when this body executes.
		/// </summary>
		public static void Initialize()
		{
			ms_selector.Initialize();
		}
		#region Public
		/// <summary>
		/// Returns the selector's set selector for the given version/edition divisor; the divisor
		/// is passed on unchanged.
		/// </summary>
		public static SetSelector<ActionInfo, ISet<int, SavingActionPreHandlingStrategy<ConvertContext>>> GetSelector(TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>> divisor)
		{
			return ms_selector.GetSetSelector(divisor);
		}
		/// <summary>
		/// Assigned only in the static constructor and readonly afterwards, so every caller shares
		/// the one selector built there.
		/// </summary>
		private static readonly
			GeneratorSelector<ActionInfo, TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, ISetGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>, ISet<int, SavingActionPreHandlingStrategy<ConvertContext>>>, ISet<int, SavingActionPreHandlingStrategy<ConvertContext>>>
			ms_selector;
		#endregion
	 }
}
