/*
 * Declares, for the alter action, which object types exist under which divisor conditions, which
 * numbered item types each one carries, and which behaviour strategy each one uses. FillTypes
 * registers each Infos entry with a condition. FillItemTypes attaches item-type numbers to the
 * main type of some of those entries. FillStrategies sets a strategy for every entry FillTypes
 * registered. The three outer methods share one pattern: each calls the matching method of a
 * nested per-object class with the same conditions and generator. Those nested classes hold the
 * actual values.
 */
using Quest.Schema.Common.Base;
using Quest.Schema.Common.Interfaces.Types;
using Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Typed;
using Quest.Schema.Common.Types;
using Quest.Schema.Common.Types.Interfaces.Types;
using Quest.Schema.MSSQL.Interfaces.Divisors;
using Quest.Schema.Common.Interfaces.Declarations;
using static Quest.Schema.MSSQL.Interfaces.ObjType;

namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour
{
    internal static partial class BehaviourDeclarations
    {
        /// <summary>
        /// Groups the alter declarations. Each object type has its own nested class exposing
        /// FillItemTypes and FillStrategies, and the outer methods only dispatch to them.
        /// </summary>
        internal static class Alter
        {
            /// <summary>
            /// Registers seven object types, each paired with a condition taken from conditions, so
            /// the generator keeps a type only where that condition applies.
            /// </summary>
            public static void FillTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ICommonObjectContainer<TDvsr, TypeInfo> generator)
            {
                // DDLTrigger is the one entry here gated by conditions.All.More9. The other All
                // entries use More8.
                generator.AddCommonObject(conditions.All.More9, Infos.DDLTrigger);
                generator.AddCommonObject(conditions.All.More8, Infos.DMLTrigger);
                generator.AddCommonObject(conditions.All.More8, Infos.Function);
                generator.AddCommonObject(conditions.All.More8, Infos.Procedure);
                generator.AddCommonObject(conditions.All.More8, Infos.Role);
                // User is the only alter entry taken from the ExceptAzure branch, and it is
                // limited to Only8 rather than an open-ended range.
                generator.AddCommonObject(conditions.ExceptAzure.Only8, Infos.User);
                generator.AddCommonObject(conditions.All.More8, Infos.View);


            }

            /// <summary>
            /// Dispatches only to the four nested classes whose FillItemTypes adds item types.
            /// Role, View and User have empty FillItemTypes bodies and are not called here.
            /// </summary>
            public static void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
            {
                DDLTrigger.FillItemTypes(conditions, generator);
                DMLTrigger.FillItemTypes(conditions, generator);
                Function.FillItemTypes(conditions, generator);
                Procedure.FillItemTypes(conditions, generator);

            }

            /// <summary>
            /// Covers the same seven types, in the same order, as FillTypes, so every registered
            /// alter type receives a strategy.
            /// </summary>
            public static void FillStrategies<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, ActionBehaviourStrategy> generator)
            {
                DDLTrigger.FillStrategies(conditions, generator);
                DMLTrigger.FillStrategies(conditions, generator);
                Function.FillStrategies(conditions, generator);
                Procedure.FillStrategies(conditions, generator);
                Role.FillStrategies(conditions, generator);
                User.FillStrategies(conditions, generator);
                View.FillStrategies(conditions, generator);

            }

            /// <summary>
            /// Alter declarations for Infos.Function: four item types, two of them conditional, and
            /// the default strategy.
            /// </summary>
            internal static class Function
            {
                public static void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
                {
                    // Fetches the main type entry for Infos.Function from the generator; every
                    // item type below is attached to it.
                    var main = generator.GetMainType(Infos.Function);
                    // The single-argument overload adds the item type with no condition of its
                    // own, so 133 and 131 are present wherever Function is.
                    main.AddItemType(133);
                    main.AddItemType(131);
                    // The two-argument overload gates the item type by a condition. Where
                    // conditions.All.More9 does not apply, Function ends up with only 133 and 131;
                    // where it does, it also gets 69 and 67.
                    main.AddItemType(conditions.All.More9, 69);
                    main.AddItemType(conditions.All.More9, 67);
                }

                public static void FillStrategies<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, ActionBehaviourStrategy> generator)
                {
                    // GetSetter returns the strategy slot for Infos.Function; SetValue fills it.
                    var setter = generator.GetSetter(Infos.Function);
                    setter.SetValue(new ActionBehaviourStrategy(BehaviourStrategies.Default));
                }
            }
            /// <summary>
            /// Alter declarations for Infos.DDLTrigger: one item type and the default strategy.
            /// </summary>
            internal static class DDLTrigger
            {
                public static void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
                {
                    var main = generator.GetMainType(Infos.DDLTrigger);
                    // 128 carries no condition of its own; the DDLTrigger type itself was
                    // registered under conditions.All.More9 in FillTypes.
                    main.AddItemType(128);
                }

                public static void FillStrategies<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, ActionBehaviourStrategy> generator)
                {
                    var setter = generator.GetSetter(Infos.DDLTrigger);
                    setter.SetValue(new ActionBehaviourStrategy(BehaviourStrategies.Default));
                }
            }
            /// <summary>
            /// Role adds no item types, so only its strategy is declared.
            /// </summary>
            internal static class Role
            {
                public static void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
                {
                }

                public static void FillStrategies<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, ActionBehaviourStrategy> generator)
                {
                    var setter = generator.GetSetter(Infos.Role);
                    setter.SetValue(new ActionBehaviourStrategy(BehaviourStrategies.Default));
                }
            }
            /// <summary>
            /// View adds no item types, so only its strategy is declared.
            /// </summary>
            internal static class View
            {
                public static void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
                {
                }

                public static void FillStrategies<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, ActionBehaviourStrategy> generator)
                {
                    var setter = generator.GetSetter(Infos.View);
                    setter.SetValue(new ActionBehaviourStrategy(BehaviourStrategies.Default));
                }
            }
            /// <summary>
            /// Alter declarations for Infos.DMLTrigger. It mirrors DDLTrigger with item type 128,
            /// but its type was registered under conditions.All.More8.
            /// </summary>
            internal static class DMLTrigger
            {
                public static void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
                {
                    var main = generator.GetMainType(Infos.DMLTrigger);
                    main.AddItemType(128);
                }

                public static void FillStrategies<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, ActionBehaviourStrategy> generator)
                {
                    var setter = generator.GetSetter(Infos.DMLTrigger);
                    setter.SetValue(new ActionBehaviourStrategy(BehaviourStrategies.Default));
                }
            }
            /// <summary>
            /// User adds no item types, so only its strategy is declared.
            /// </summary>
            internal static class User
            {
                public static void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
                {
                }

                public static void FillStrategies<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, ActionBehaviourStrategy> generator)
                {
                    var setter = generator.GetSetter(Infos.User);
                    setter.SetValue(new ActionBehaviourStrategy(BehaviourStrategies.Default));
                }
            }
            /// <summary>
            /// Alter declarations for Infos.Procedure: the same unconditional pair as Function,
            /// plus 67 under conditions.All.More9, but no 69.
            /// </summary>
            internal static class Procedure
            {
                public static void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
                {
                    var main = generator.GetMainType(Infos.Procedure);
                    main.AddItemType(131);
                    main.AddItemType(133);
                    // Where conditions.All.More9 does not apply, Procedure carries only 131 and
                    // 133.
                    main.AddItemType(conditions.All.More9, 67);
                }

                public static void FillStrategies<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, ActionBehaviourStrategy> generator)
                {
                    var setter = generator.GetSetter(Infos.Procedure);
                    // Like every nested class in these declarations, Procedure uses
                    // BehaviourStrategies.Default.
                    setter.SetValue(new ActionBehaviourStrategy(BehaviourStrategies.Default));
                }
            }
        }
    }
}
