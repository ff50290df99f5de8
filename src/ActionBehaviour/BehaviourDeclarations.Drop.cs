/*
 * Declares, for the drop action, which object types exist under which divisor conditions, which of
 * them carry numbered item types, and the behaviour strategy for each. FillTypes registers seven
 * Infos entries. FillItemTypes reaches only DatabasePrincipalAlias and ServerPrincipal, the two
 * types with item numbers. FillStrategies gives all seven registered types a strategy in the same
 * order FillTypes uses. Each nested class looks up its own entry in the generator by its Infos
 * value, and every one sets BehaviourStrategies.Default.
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
        /// Groups the drop declarations into one nested class per object type, each exposing
        /// FillItemTypes and FillStrategies for the outer methods to call.
        /// </summary>
        internal static class Drop
        {
            /// <summary>
            /// Registers seven object types. All but RoleMember come from the ExceptAzure branch of
            /// conditions.
            /// </summary>
            public static void FillTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ICommonObjectContainer<TDvsr, TypeInfo> generator)
            {
                generator.AddCommonObject(conditions.ExceptAzure.Only8, Infos.ApplicationRole);
                // DatabasePrincipalAlias uses the ExceptAzure.Only8To9 range, matching its create
                // registration; the other ExceptAzure entries here are Only8.
                generator.AddCommonObject(conditions.ExceptAzure.Only8To9, Infos.DatabasePrincipalAlias);
                generator.AddCommonObject(conditions.ExceptAzure.Only8, Infos.Login);
                generator.AddCommonObject(conditions.ExceptAzure.Only8, Infos.Role);
                // RoleMember is the only drop entry gated by conditions.All.More8, the same
                // condition it has in create.
                generator.AddCommonObject(conditions.All.More8, Infos.RoleMember);
                generator.AddCommonObject(conditions.ExceptAzure.Only8, Infos.ServerPrincipal);
                generator.AddCommonObject(conditions.ExceptAzure.Only8, Infos.User);


            }

            /// <summary>
            /// Only these two nested classes add item types; every other drop class has an empty
            /// FillItemTypes and is not called.
            /// </summary>
            public static void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
            {
                DatabasePrincipalAlias.FillItemTypes(conditions, generator);
                ServerPrincipal.FillItemTypes(conditions, generator);

            }

            /// <summary>
            /// Visits the seven types from FillTypes, in the same order, so each registered drop
            /// type gets a strategy.
            /// </summary>
            public static void FillStrategies<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, ActionBehaviourStrategy> generator)
            {
                ApplicationRole.FillStrategies(conditions, generator);
                DatabasePrincipalAlias.FillStrategies(conditions, generator);
                Login.FillStrategies(conditions, generator);
                Role.FillStrategies(conditions, generator);
                RoleMember.FillStrategies(conditions, generator);
                ServerPrincipal.FillStrategies(conditions, generator);
                User.FillStrategies(conditions, generator);

            }

            /// <summary>
            /// RoleMember adds no item types in drop; only its strategy is declared.
            /// </summary>
            internal static class RoleMember
            {
                public static void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
                {
                }

                public static void FillStrategies<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, ActionBehaviourStrategy> generator)
                {
                    var setter = generator.GetSetter(Infos.RoleMember);
                    setter.SetValue(new ActionBehaviourStrategy(BehaviourStrategies.Default));
                }
            }
            /// <summary>
            /// Role adds no item types in drop; it was registered under
            /// conditions.ExceptAzure.Only8.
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
            /// Login appears only in the drop declarations; it has no item types, just a strategy.
            /// </summary>
            internal static class Login
            {
                public static void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
                {
                }

                public static void FillStrategies<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, ActionBehaviourStrategy> generator)
                {
                    var setter = generator.GetSetter(Infos.Login);
                    setter.SetValue(new ActionBehaviourStrategy(BehaviourStrategies.Default));
                }
            }
            /// <summary>
            /// Drop declarations for Infos.DatabasePrincipalAlias, identical to the create version:
            /// item type 0 and the default strategy.
            /// </summary>
            internal static class DatabasePrincipalAlias
            {
                public static void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
                {
                    var main = generator.GetMainType(Infos.DatabasePrincipalAlias);
                    // This adds the value 0 through the unconditional overload, so it follows the
                    // type's ExceptAzure.Only8To9 registration.
                    main.AddItemType(0);
                }

                public static void FillStrategies<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, ActionBehaviourStrategy> generator)
                {
                    var setter = generator.GetSetter(Infos.DatabasePrincipalAlias);
                    setter.SetValue(new ActionBehaviourStrategy(BehaviourStrategies.Default));
                }
            }
            /// <summary>
            /// Drop declarations for Infos.ServerPrincipal, identical to the create version, with
            /// 515 and 517 under conditions.ExceptAzure.Only8.
            /// </summary>
            internal static class ServerPrincipal
            {
                public static void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
                {
                    var main = generator.GetMainType(Infos.ServerPrincipal);
                    // This condition matches the one used in FillTypes, so where ServerPrincipal
                    // is registered both item types are present.
                    main.AddItemType(conditions.ExceptAzure.Only8, 515);
                    main.AddItemType(conditions.ExceptAzure.Only8, 517);
                }

                public static void FillStrategies<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, ActionBehaviourStrategy> generator)
                {
                    var setter = generator.GetSetter(Infos.ServerPrincipal);
                    setter.SetValue(new ActionBehaviourStrategy(BehaviourStrategies.Default));
                }
            }
            /// <summary>
            /// User adds no item types in drop; it is registered under
            /// conditions.ExceptAzure.Only8, as in alter.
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
            /// ApplicationRole appears only in the drop declarations, with no item types and the
            /// default strategy.
            /// </summary>
            internal static class ApplicationRole
            {
                public static void FillItemTypes<TDvsr>(IDivisorConditions<TDvsr> conditions, ITypeSetGeneratorItemTypeSetter<TDvsr> generator)
                {
                }

                public static void FillStrategies<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, TypeInfo, ActionBehaviourStrategy> generator)
                {
                    var setter = generator.GetSetter(Infos.ApplicationRole);
                    setter.SetValue(new ActionBehaviourStrategy(BehaviourStrategies.Default));
                }
            }
        }
    }
}
