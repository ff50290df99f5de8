/*
 * Turns edit actions on SQL Server schema objects into saved sub-actions, mostly calls of system
 * stored procedures, instead of the generic script. Each strategy receives the item type, the
 * action being converted and the convert context. Most strategies follow one path: read names from
 * the action's strong search levels and values from its property collection, build a parameter
 * list with context.GenerateProcedureParameterList, save it with StoredProcedure.GenerateAndSave
 * and return Ignore. Other strategies move properties off the action into new nested Alter actions
 * saved beneath it, then return Default or call the inherited Default strategy. These strategies
 * remove each property they move, so the property collection is state that later steps and the
 * fallback depend on.
 */
using Quest.Schema.Common.Actions.Declarations.ActionConverter;
using Quest.Schema.Common.Actions.Declarations.ActionConverter.Types.Concrete;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Actions.Contents;
using Quest.Schema.Common.Interfaces.Actions.Records;
using Quest.Schema.Common.Interfaces.ObjectProperties.PropertyValues;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.MSSQL.ActionConverter.Procedures;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Enums;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base;
using Quest.Schema.MSSQL.Interfaces;
using System;
using System.Linq;
using Quest.Shared.MSSQL.Helper;

namespace Quest.Schema.MSSQL.ActionConverter.Converter
{
    /// <summary>
    /// Static strategy methods grouped by object kind in nested static classes. It derives from
    /// HandlingTypeStrategies with PropertyHolderContext and ConvertContext so its methods can call
    /// the inherited Default strategy. Every strategy has the same signature (item type, action,
    /// context) and returns a SavingActionStatuses.
    /// </summary>
    internal abstract class TypeStrategies :
        HandlingTypeStrategies<
            PropertyHolderContext,
            ConvertContext
        >
    {

        /// <summary>
        /// Sends the generated script through sp_executesql when an enclosing non-container owner
        /// accepts this action at its hierarchy level. Otherwise it keeps the status produced by
        /// Default. The call to Default comes first, so any status other than Default from it wins
        /// and nothing else happens. The Ignore return tells the caller that a procedure call was
        /// already saved for this action.
        /// </summary>
        public static SavingActionStatuses BodyObjectStrategy(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
        {
            // Default runs for its own effects before the owner search. A result other than
            // Default ends the strategy here.
            var result = Default(type, actionedit, context);
            if (result != SavingActionStatuses.Default)
                return result;

            // An action with no parent has no owner to search, so the Default result is returned
            // unchanged.
            if (actionedit.Parent == null)
                return result;

            // The parent is cast directly. A parent that is not an ActionOwner throws
            // InvalidCastException here, and so does any ancestor reached in the loop below.
            var owner = (ActionOwner)actionedit.Parent;
            // This descriptor is computed once and then compared against each ancestor's
            // descriptor during the walk.
            var searchLevel = actionedit.GetHierarchyDescriptor();
            // Climbs one parent at a time. The walk stops at a null owner, at a container, or at
            // the first owner whose descriptor allows adding this action's kind at this search
            // level. For example, with the chain action → A (refuses) → B (allows), the loop ends
            // at B.
            while (owner != null && !owner.IsContainer && !owner.GetHierarchyDescriptor().AllowAddAction(actionedit.Info, searchLevel))
            {
                owner = (ActionOwner)((IActionEdit)owner).Parent;
            }

            // A walk that ends at null or at a container found no owner that accepts the action.
            // The result at this point is always Default, because any other value returned
            // earlier.
            if (owner == null || owner.IsContainer)
                return result;

            // The parameter list is tied to sp_executesql. The script text generated below becomes
            // its stmt argument.
            var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_executesql);
            // The grouping flags are acted on only when the action begins or ends a group. This
            // call comes before GenerateScript, so the script is generated with these
            // configuration flags already set to false.
            if (actionedit.BeginGroup || actionedit.EndGroup)
            {
                actionedit.SetConfiguration(ActionConfigurations.IgnoreBeginGroup | ActionConfigurations.IgnoreEndGroup, false);
            }

            // The script text comes from the context. It is produced after the configuration
            // change above and before it is added as a parameter.
            var script = context.GenerateScript(actionedit);
            parameters.AddParameter(Params.sp_executesql.stmt, script);
            StoredProcedure.GenerateAndSave(actionedit, parameters);
            // Ignore is returned because the script has already been saved as an sp_executesql
            // call.
            return SavingActionStatuses.Ignore;
        }

        /// <summary>
        /// Moves a non-null IsDisabled property into its own Alter action on the same object, saved
        /// under this action. It then continues with BodyObjectStrategy. The property is removed
        /// first, so the body handling and Default never see it. A null or missing IsDisabled skips
        /// the split entirely.
        /// </summary>
        public static SavingActionStatuses DDLTriggerStrategy(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
        {
            IPropertyValue<bool> isDisabledPropValue;
            if (actionedit.Properties.TryGetNotNullProperty<bool>(ObjProperty.Infos.IsDisabled, out isDisabledPropValue))
            {
                actionedit.Properties.RemoveProperty(ObjProperty.Infos.IsDisabled);
                // The "as" cast yields null if CreateAction returns another action type. In that
                // case the next line throws NullReferenceException.
                var newAction = actionedit.CreateAction(ScriptActions.Infos.Alter) as DDLPropActionEdit;
                newAction.SetObject(actionedit.Obj);
                newAction.Properties.SetProperty(ObjProperty.Infos.IsDisabled, isDisabledPropValue);
                actionedit.SaveAction(newAction);
            }
            return BodyObjectStrategy(type, actionedit, context);
        }

        /// <summary>
        /// User strategies. Both methods take the user name from the last search level and call
        /// sp_adduser or sp_dropuser.
        /// </summary>
        public static class User
        {
            public static SavingActionStatuses Drop8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_dropuser);
                // The last level's Index holds the user's own name. Earlier levels, if any, are
                // not passed.
                parameters.AddParameter(Params.sp_dropuser.name_in_db, searchLevels.LastLevel.Index);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
            public static SavingActionStatuses Create8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_adduser);
                parameters.AddParameter(Params.sp_adduser.name_in_db, searchLevels.LastLevel.Index);
                // Login must be present and must hold SearchLevels<string>. Otherwise this line
                // throws, either NullReferenceException or InvalidCastException, because there is
                // no guard. Only the login's last level is used as loginame.
                var login = (SearchLevels<string>)actionedit.Properties.GetProperty(ObjProperty.Infos.Login).Value;
                parameters.AddParameter(Params.sp_adduser.loginame, login.LastLevel.Index);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
        }
        /// <summary>
        /// Role strategies, built on sp_addrole and sp_droprole, with the role name taken from the
        /// last search level.
        /// </summary>
        public static class Role
        {
            public static SavingActionStatuses Create8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_addrole);
                parameters.AddParameter(Params.sp_addrole.rolename, searchLevels.LastLevel.Index);
                // Unlike Login in User.Create8, the owner is optional here. The ownername
                // parameter is added only when the AuthorizationPrincipal property exists, and its
                // last level supplies the name.
                var authorizationPrincipal = actionedit.Properties.GetProperty(ObjProperty.Infos.AuthorizationPrincipal);
                if (authorizationPrincipal != null)
                    parameters.AddParameter(Params.sp_addrole.ownername, ((SearchLevels<string>)authorizationPrincipal.Value).LastLevel.Index);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
            public static SavingActionStatuses Drop8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_droprole);
                parameters.AddParameter(Params.sp_droprole.rolename, searchLevels.LastLevel.Index);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
        }
        /// <summary>
        /// Application role strategies, built on sp_addapprole and sp_dropapprole.
        /// </summary>
        public static class ApplicationRole
        {
            public static SavingActionStatuses Create8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_addapprole);
                parameters.AddParameter(Params.sp_addapprole.rolename, searchLevels.LastLevel.Index);
                // The Password property must exist, because GetProperty's result is dereferenced
                // without a null check. Its value is passed as given.
                parameters.AddParameter(Params.sp_addapprole.password, actionedit.Properties.GetProperty(ObjProperty.Infos.Password).Value);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
            public static SavingActionStatuses Drop8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_dropapprole);
                parameters.AddParameter(Params.sp_dropapprole.rolename, searchLevels.LastLevel.Index);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
        }
        /// <summary>
        /// Role membership strategies. The search levels end with the role and then the member. For
        /// example, the levels [..., "R", "M"] give rolename "R" and membername "M". At least two
        /// levels are required, because Count - 2 must be a valid index.
        /// </summary>
        public static class RoleMember
        {
            public static SavingActionStatuses Create(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_addrolemember);
                parameters.AddParameter(Params.sp_addrolemember.rolename, searchLevels[searchLevels.Count - 2].Index);
                parameters.AddParameter(Params.sp_addrolemember.membername, searchLevels.LastLevel.Index);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
            public static SavingActionStatuses Drop(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_droprolemember);
                parameters.AddParameter(Params.sp_droprolemember.rolename, searchLevels[searchLevels.Count - 2].Index);
                parameters.AddParameter(Params.sp_droprolemember.membername, searchLevels.LastLevel.Index);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
        }
        /// <summary>
        /// User-defined type strategies, built on sp_addtype and sp_droptype.
        /// </summary>
        public static class Type
        {
            /// <summary>
            /// Calls sp_addtype with the type name and a physical type string from GetPhystype.
            /// Nulltype is added only when IsNullable is set and not null. The owner is added only
            /// when there is more than one level. Default is then run as well, but its status is
            /// discarded, and Ignore is returned.
            /// </summary>
            public static SavingActionStatuses Create8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_addtype);
                parameters.AddParameter(Params.sp_addtype.typename, searchLevels.LastLevel.Index);
                parameters.AddParameter(Params.sp_addtype.phystype, GetPhystype(actionedit));
                IPropertyValue<bool> isNullablePropValue;
                if (actionedit.Properties.TryGetNotNullProperty<bool>(ObjProperty.Infos.IsNullable, out isNullablePropValue))
                {
                    parameters.AddParameter(Params.sp_addtype.nulltype, isNullablePropValue.Value);
                }

                // A single-level path has no owner. With the levels [owner, name], the owner is
                // the level at Count - 2.
                if (searchLevels.Count > 1)
                {
                    parameters.AddParameter(Params.sp_addtype.owner, searchLevels[searchLevels.Count - 2].Index);
                }

                StoredProcedure.GenerateAndSave(actionedit, parameters);
                // Default runs after the procedure has been saved, purely for its side effects.
                // Its returned status is not used.
                Default(type, actionedit, context);
                return SavingActionStatuses.Ignore;
            }

            public static SavingActionStatuses Drop8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_droptype);
                parameters.AddParameter(Params.sp_droptype.typename, searchLevels.LastLevel.Index);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }

            /// <summary>
            /// Builds the physical type text from the descriptor found for the NativeType value.
            /// Length is checked first, then precision without scale, then precision with scale. As
            /// an example with made-up values: a descriptor with length, ScriptName "t" and Length
            /// 50 gives "t(50)"; precision 10 with scale 2 gives "t(10,2)". A descriptor with none
            /// of these returns the plain ScriptName.
            /// </summary>
            static String GetPhystype(DDLPropActionEdit actionedit)
            {
                var nativeType = actionedit.Properties.GetProperty(ObjProperty.Infos.NativeType).Value;
                // NativeType must exist, because its Value is read without a null check. The
                // descriptor lookup is keyed by that value.
                var sysType = SQLServerHelper.Types.Descriptors.GetDescriptor(nativeType);
                if (sysType.HasLength)
                {
                    // Because length is checked first, a descriptor that has both length and
                    // precision always uses the length form.
                    var length = actionedit.Properties.GetProperty(ObjProperty.Infos.Length).Value;
                    return String.Format("{0}({1})", sysType.ScriptName, length);
                }
                else if (sysType.HasPrecision && !sysType.HasScale)
                {
                    var precision = actionedit.Properties.GetProperty(ObjProperty.Infos.Precision).Value;
                    return String.Format("{0}({1})", sysType.ScriptName, precision);
                }
                else if (sysType.HasPrecision && sysType.HasScale)
                {
                    var precision = actionedit.Properties.GetProperty(ObjProperty.Infos.Precision).Value;
                    var scale = actionedit.Properties.GetProperty(ObjProperty.Infos.Scale).Value;
                    return String.Format("{0}({1},{2})", sysType.ScriptName, precision, scale);
                }
                return sysType.ScriptName;
            }
        }
        /// <summary>
        /// Extended property strategies. The ...8 methods route through generateAndSave8 and the
        /// ...More9 methods through generateAndSave9, each with the parameter set for the matching
        /// add, drop or update procedure.
        /// </summary>
        public static class ExtendedProperty
        {
            public static SavingActionStatuses Create8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                return generateAndSave8(Proc.Infos.sp_addextendedproperty, actionedit, context, Params.sp_addextendedproperty.name, Params.sp_addextendedproperty.value, Params.sp_addextendedproperty.level0type, Params.sp_addextendedproperty.level0name, Params.sp_addextendedproperty.level1type, Params.sp_addextendedproperty.level1name, Params.sp_addextendedproperty.level2type, Params.sp_addextendedproperty.level2name);
            }
            public static SavingActionStatuses Drop8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                // Drop passes null for the value parameter. generateAndSave8 then never reads the
                // Value property and no value argument is added.
                return generateAndSave8(Proc.Infos.sp_dropextendedproperty, actionedit, context, Params.sp_dropextendedproperty.name, null, Params.sp_dropextendedproperty.level0type, Params.sp_dropextendedproperty.level0name, Params.sp_dropextendedproperty.level1type, Params.sp_dropextendedproperty.level1name, Params.sp_dropextendedproperty.level2type, Params.sp_dropextendedproperty.level2name);
            }
            public static SavingActionStatuses Alter8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                return generateAndSave8(Proc.Infos.sp_updateextendedproperty, actionedit, context, Params.sp_updateextendedproperty.name, Params.sp_updateextendedproperty.value, Params.sp_updateextendedproperty.level0type, Params.sp_updateextendedproperty.level0name, Params.sp_updateextendedproperty.level1type, Params.sp_updateextendedproperty.level1name, Params.sp_updateextendedproperty.level2type, Params.sp_updateextendedproperty.level2name);
            }
            public static SavingActionStatuses CreateMore9(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                return generateAndSave9(Proc.Infos.sp_addextendedproperty, actionedit, context, Params.sp_addextendedproperty.name, Params.sp_addextendedproperty.value, Params.sp_addextendedproperty.level0type, Params.sp_addextendedproperty.level0name, Params.sp_addextendedproperty.level1type, Params.sp_addextendedproperty.level1name, Params.sp_addextendedproperty.level2type, Params.sp_addextendedproperty.level2name);
            }
            public static SavingActionStatuses DropMore9(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                return generateAndSave9(Proc.Infos.sp_dropextendedproperty, actionedit, context, Params.sp_dropextendedproperty.name, null, Params.sp_dropextendedproperty.level0type, Params.sp_dropextendedproperty.level0name, Params.sp_dropextendedproperty.level1type, Params.sp_dropextendedproperty.level1name, Params.sp_dropextendedproperty.level2type, Params.sp_dropextendedproperty.level2name);
            }
            public static SavingActionStatuses AlterMore9(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                return generateAndSave9(Proc.Infos.sp_updateextendedproperty, actionedit, context, Params.sp_updateextendedproperty.name, Params.sp_updateextendedproperty.value, Params.sp_updateextendedproperty.level0type, Params.sp_updateextendedproperty.level0name, Params.sp_updateextendedproperty.level1type, Params.sp_updateextendedproperty.level1name, Params.sp_updateextendedproperty.level2type, Params.sp_updateextendedproperty.level2name);
            }

            /// <summary>
            /// Builds the call from the search path. The last level is always the property name.
            /// The leading levels fill up to three type/name pairs: level i is used only when Count
            /// &gt; i + 1. For example, the path [a, b, prop] fills level0 from a and level1 from
            /// b, and leaves level2 out. Each pair adds its type before its name. An optional value
            /// is taken from the Value property.
            /// </summary>
            static SavingActionStatuses generateAndSave8(ProcedureInfo procInfo, DDLPropActionEdit actionedit, ConvertContext context, SPParameterInfo<string> name, SPParameterInfo<string> value, SPParameterInfo<Quest.Schema.MSSQL.ActionConverter.Procedures.Enums.EPLevel0Types> level0Type, SPParameterInfo<string> level0Name, SPParameterInfo<Quest.Schema.MSSQL.ActionConverter.Procedures.Enums.EPLevel1Types> level1Type, SPParameterInfo<string> level1Name, SPParameterInfo<Quest.Schema.MSSQL.ActionConverter.Procedures.Enums.EPLevel2Types> level2Type, SPParameterInfo<string> level2Name)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(procInfo);
                parameters.AddParameter(name, searchLevels.LastLevel.Index);
                // A null value parameter (the Drop case) skips the value completely. A missing or
                // null Value property is also skipped instead of being passed as null.
                if (value != null)
                {
                    var valueProp = actionedit.Properties.GetProperty(ObjProperty.Infos.Value);
                    if (valueProp != null && valueProp.Value != null)
                    {
                        parameters.AddParameter(value, valueProp.Value);
                    }
                }
                // Count decides how many level pairs are filled. A one-level path sends only the
                // name.
                var levelCount = searchLevels.Count;
                if (levelCount > 1)
                {
                    // The level's TypeIndex is masked with a fixed constant, and the result is
                    // matched against known codes. Any code not listed throws
                    // ApplicationException. A new object kind that can appear at this position
                    // needs a case here.
                    switch (searchLevels[0].TypeIndex & 2147467264)
                    {
                        // In this variant, this code and the group of four codes below it both map
                        // to USER.
                        case 34078720:
                            parameters.AddParameter(level0Type, EPLevel0Types.USER);
                            break;
                        case 3145728:
                            parameters.AddParameter(level0Type, EPLevel0Types.TYPE);
                            break;
                        case 1310720:
                            parameters.AddParameter(level0Type, EPLevel0Types.FILEGROUP);
                            break;
                        case 83886080:
                            parameters.AddParameter(level0Type, EPLevel0Types.MESSAGETYPE);
                            break;
                        case 17039360:
                        case 537001984:
                        case 537919488:
                        case 538968064:
                            parameters.AddParameter(level0Type, EPLevel0Types.USER);
                            break;
                        default:
                            throw new ApplicationException("Wrong logical branch");
                    }
                    // The name is added after its type, and it comes from the same level's Index.
                    parameters.AddParameter(level0Name, searchLevels[0].Index);
                }
                if (levelCount > 2)
                {
                    // The second level is matched against its own table of codes, separate from
                    // the level-0 table. Here 3145728 maps to TYPE, the same code that maps to
                    // TYPE at level 0.
                    switch (searchLevels[1].TypeIndex & 2147467264)
                    {
                        case 6291456:
                            parameters.AddParameter(level1Type, EPLevel1Types.TABLE);
                            break;
                        case 8454144:
                            parameters.AddParameter(level1Type, EPLevel1Types.VIEW);
                            break;
                        case 4456448:
                            parameters.AddParameter(level1Type, EPLevel1Types.PROCEDURE);
                            break;
                        case 4325376:
                            parameters.AddParameter(level1Type, EPLevel1Types.FUNCTION);
                            break;
                        case 4259840:
                            parameters.AddParameter(level1Type, EPLevel1Types.DEFAULT);
                            break;
                        case 4718592:
                            parameters.AddParameter(level1Type, EPLevel1Types.RULE);
                            break;
                        case 5242880:
                            parameters.AddParameter(level1Type, EPLevel1Types.SYNONYM);
                            break;
                        case 3145728:
                            parameters.AddParameter(level1Type, EPLevel1Types.TYPE);
                            break;
                        default:
                            throw new ApplicationException("Wrong logical branch");
                    }
                    parameters.AddParameter(level1Name, searchLevels[1].Index);
                }
                if (levelCount > 3)
                {
                    // Several codes share one kind: five map to CONSTRAINT and two to TRIGGER. An
                    // unknown code throws, just as at the other levels.
                    switch (searchLevels[2].TypeIndex & 2147467264)
                    {
                        case 8912896:
                            parameters.AddParameter(level2Type, EPLevel2Types.COLUMN);
                            break;
                        case 16842752:
                            parameters.AddParameter(level2Type, EPLevel2Types.PARAMETER);
                            break;
                        case 12582912:
                            parameters.AddParameter(level2Type, EPLevel2Types.INDEX);
                            break;
                        case 8650752:
                        case 10485760:
                        case 34603008:
                        case 50331648:
                        case 536936448:
                            parameters.AddParameter(level2Type, EPLevel2Types.CONSTRAINT);
                            break;
                        case 2228224:
                        case 2359296:
                            parameters.AddParameter(level2Type, EPLevel2Types.TRIGGER);
                            break;
                        case 135266304:
                            parameters.AddParameter(level2Type, EPLevel2Types.EVENT_NOTIFICATION);
                            break;
                        default:
                            throw new ApplicationException("Wrong logical branch");
                    }
                    parameters.AddParameter(level2Name, searchLevels[2].Index);
                }
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }

            /// <summary>
            /// Same structure and level rule as generateAndSave8, with wider code tables. The first
            /// case here maps to SCHEMA rather than USER, and level 0 also accepts codes for keys,
            /// certificates, services and similar kinds. Any changes to the shared parts must be
            /// made in both methods.
            /// </summary>
            static SavingActionStatuses generateAndSave9(ProcedureInfo procInfo, DDLPropActionEdit actionedit, ConvertContext context, SPParameterInfo<string> name, SPParameterInfo<string> value, SPParameterInfo<Quest.Schema.MSSQL.ActionConverter.Procedures.Enums.EPLevel0Types> level0Type, SPParameterInfo<string> level0Name, SPParameterInfo<Quest.Schema.MSSQL.ActionConverter.Procedures.Enums.EPLevel1Types> level1Type, SPParameterInfo<string> level1Name, SPParameterInfo<Quest.Schema.MSSQL.ActionConverter.Procedures.Enums.EPLevel2Types> level2Type, SPParameterInfo<string> level2Name)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(procInfo);
                parameters.AddParameter(name, searchLevels.LastLevel.Index);
                if (value != null)
                {
                    var valueProp = actionedit.Properties.GetProperty(ObjProperty.Infos.Value);
                    if (valueProp != null && valueProp.Value != null)
                    {
                        parameters.AddParameter(value, valueProp.Value);
                    }
                }
                var levelCount = searchLevels.Count;
                if (levelCount > 1)
                {
                    // A masked value that is not listed throws ApplicationException. The level-0
                    // type therefore always matches one of the cases below when the level count is
                    // above one.
                    switch (searchLevels[0].TypeIndex & 2147467264)
                    {
                        case 34078720:
                            parameters.AddParameter(level0Type, EPLevel0Types.SCHEMA);
                            break;
                        case 3145728:
                            parameters.AddParameter(level0Type, EPLevel0Types.TYPE);
                            break;
                        case 655360:
                            parameters.AddParameter(level0Type, EPLevel0Types.ASSEMBLY);
                            break;
                        case 100663296:
                            parameters.AddParameter(level0Type, EPLevel0Types.CONTRACT);
                            break;
                        case 135266304:
                            parameters.AddParameter(level0Type, EPLevel0Types.EVENT_NOTIFICATION);
                            break;
                        case 1310720:
                            parameters.AddParameter(level0Type, EPLevel0Types.FILEGROUP);
                            break;
                        case 83886080:
                            parameters.AddParameter(level0Type, EPLevel0Types.MESSAGETYPE);
                            break;
                        case 2162688:
                            parameters.AddParameter(level0Type, EPLevel0Types.PARTITION_FUNCTION);
                            break;
                        case 1572864:
                            parameters.AddParameter(level0Type, EPLevel0Types.PARTITION_SCHEME);
                            break;
                        case 134348800:
                            parameters.AddParameter(level0Type, EPLevel0Types.REMOTE_SERVICE_BINDING);
                            break;
                        case 134479872:
                            parameters.AddParameter(level0Type, EPLevel0Types.ROUTE);
                            break;
                        case 2621440:
                            parameters.AddParameter(level0Type, EPLevel0Types.SCHEMA);
                            break;
                        case 134283264:
                            parameters.AddParameter(level0Type, EPLevel0Types.SERVICE);
                            break;
                        case 17039360:
                        case 537001984:
                        case 537919488:
                        case 538968064:
                            parameters.AddParameter(level0Type, EPLevel0Types.USER);
                            break;
                        // At level 0, this code maps to TRIGGER. At level 2 in this variant it is
                        // not accepted; only 2359296 maps to TRIGGER there.
                        case 2228224:
                            parameters.AddParameter(level0Type, EPLevel0Types.TRIGGER);
                            break;
                        case 68157440:
                            parameters.AddParameter(level0Type, EPLevel0Types.DATABASE_FILE);
                            break;
                        case 35651584:
                            parameters.AddParameter(level0Type, EPLevel0Types.SYMMETRIC_KEY);
                            break;
                        case 1179648:
                            parameters.AddParameter(level0Type, EPLevel0Types.CERTIFICATE);
                            break;
                        case 1114112:
                            parameters.AddParameter(level0Type, EPLevel0Types.ASYMMETRIC_KEY);
                            break;
                        default:
                            throw new ApplicationException("Wrong logical branch");
                    }
                    parameters.AddParameter(level0Name, searchLevels[0].Index);
                }
                if (levelCount > 2)
                {
                    // This level-1 table extends the generateAndSave8 one with AGGREGATE, QUEUE
                    // and XML_SCHEMA_COLLECTION.
                    switch (searchLevels[1].TypeIndex & 2147467264)
                    {
                        case 67633152:
                            parameters.AddParameter(level1Type, EPLevel1Types.AGGREGATE);
                            break;
                        case 75497472:
                            parameters.AddParameter(level1Type, EPLevel1Types.QUEUE);
                            break;
                        case 6291456:
                            parameters.AddParameter(level1Type, EPLevel1Types.TABLE);
                            break;
                        case 8454144:
                            parameters.AddParameter(level1Type, EPLevel1Types.VIEW);
                            break;
                        case 4456448:
                            parameters.AddParameter(level1Type, EPLevel1Types.PROCEDURE);
                            break;
                        case 4325376:
                            parameters.AddParameter(level1Type, EPLevel1Types.FUNCTION);
                            break;
                        case 4259840:
                            parameters.AddParameter(level1Type, EPLevel1Types.DEFAULT);
                            break;
                        case 4718592:
                            parameters.AddParameter(level1Type, EPLevel1Types.RULE);
                            break;
                        case 5242880:
                            parameters.AddParameter(level1Type, EPLevel1Types.SYNONYM);
                            break;
                        case 3145728:
                            parameters.AddParameter(level1Type, EPLevel1Types.TYPE);
                            break;
                        case 8519680:
                            parameters.AddParameter(level1Type, EPLevel1Types.XML_SCHEMA_COLLECTION);
                            break;
                        default:
                            throw new ApplicationException("Wrong logical branch");
                    }
                    parameters.AddParameter(level1Name, searchLevels[1].Index);
                }
                if (levelCount > 3)
                {
                    // This table matches the level-2 table of generateAndSave8 except that only
                    // one trigger code is accepted.
                    switch (searchLevels[2].TypeIndex & 2147467264)
                    {
                        case 8912896:
                            parameters.AddParameter(level2Type, EPLevel2Types.COLUMN);
                            break;
                        case 16842752:
                            parameters.AddParameter(level2Type, EPLevel2Types.PARAMETER);
                            break;
                        case 12582912:
                            parameters.AddParameter(level2Type, EPLevel2Types.INDEX);
                            break;
                        case 8650752:
                        case 10485760:
                        case 34603008:
                        case 50331648:
                        case 536936448:
                            parameters.AddParameter(level2Type, EPLevel2Types.CONSTRAINT);
                            break;
                        case 2359296:
                            parameters.AddParameter(level2Type, EPLevel2Types.TRIGGER);
                            break;
                        case 135266304:
                            parameters.AddParameter(level2Type, EPLevel2Types.EVENT_NOTIFICATION);
                            break;
                        default:
                            throw new ApplicationException("Wrong logical branch");
                    }
                    parameters.AddParameter(level2Name, searchLevels[2].Index);
                }
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
        }
        /// <summary>
        /// Alias strategies. Both take the login from the ReferencedLogin property rather than from
        /// the action's own search levels. That property must exist and hold
        /// SearchLevels&lt;string&gt;, or the cast or the dereference throws.
        /// </summary>
        public static class DatabasePrincipalAlias
        {
            public static SavingActionStatuses Drop(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var refLogin = (SearchLevels<string>)actionedit.Properties.GetProperty(ObjProperty.Infos.ReferencedLogin).Value;
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_dropalias);
                parameters.AddParameter(Params.sp_dropalias.loginame, refLogin.LastLevel.Index);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
            public static SavingActionStatuses Create(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var refLogin = (SearchLevels<string>)actionedit.Properties.GetProperty(ObjProperty.Infos.ReferencedLogin).Value;
                // AliasedUser has the same requirement as ReferencedLogin. Its last level becomes
                // name_in_db.
                var aliasedUser = (SearchLevels<string>)actionedit.Properties.GetProperty(ObjProperty.Infos.AliasedUser).Value;
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_addalias);
                parameters.AddParameter(Params.sp_addalias.loginame, refLogin.LastLevel.Index);
                parameters.AddParameter(Params.sp_addalias.name_in_db, aliasedUser.LastLevel.Index);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
        }
        /// <summary>
        /// Full-text catalog strategies. Both use sp_fulltext_catalog, and the action argument
        /// chooses between create and drop.
        /// </summary>
        public static class FullTextCatalog
        {
            public static SavingActionStatuses Create8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_fulltext_catalog);
                parameters.AddParameter(Params.sp_fulltext_catalog.ftcat, searchLevels.LastLevel.Index);
                IPropertyValue<string> pathPropertyValue;
                // The path argument is added only when the Path property is set and not null.
                // Otherwise the argument is left out of the call.
                if (actionedit.Properties.TryGetNotNullProperty<string>(ObjProperty.Infos.Path, out pathPropertyValue))
                {
                    parameters.AddParameter(Params.sp_fulltext_catalog.path, pathPropertyValue.Value);
                }
                parameters.AddParameter(Params.sp_fulltext_catalog.action, FulltextCatalogActions.Create);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
            public static SavingActionStatuses Drop8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_fulltext_catalog);
                parameters.AddParameter(Params.sp_fulltext_catalog.ftcat, searchLevels.LastLevel.Index);
                parameters.AddParameter(Params.sp_fulltext_catalog.action, FulltextCatalogActions.Drop);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
        }

        /// <summary>
        /// Login strategies. The SQL variants use sp_addlogin and sp_droplogin. The Windows
        /// variants use sp_grantlogin and sp_revokelogin. Every variant takes the login name from
        /// the last search level.
        /// </summary>
        public static class Login
        {
            public static SavingActionStatuses DropSQL8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_droplogin);
                parameters.AddParameter(Params.sp_droplogin.loginame, searchLevels.LastLevel.Index);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }

            public static SavingActionStatuses DropWindows8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_revokelogin);
                parameters.AddParameter(Params.sp_revokelogin.loginame, searchLevels.LastLevel.Index);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }

            /// <summary>
            /// Apart from the name, every argument is optional. Each of password, default database,
            /// language and SID is added only when its property is set and not null, so an unset
            /// property simply omits that argument.
            /// </summary>
            public static SavingActionStatuses CreateSQL8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_addlogin);
                parameters.AddParameter(Params.sp_addlogin.loginame, searchLevels.LastLevel.Index);
                IPropertyValue<string> passwordValue;
                if (actionedit.Properties.TryGetNotNullProperty(ObjProperty.Infos.Password, out passwordValue))
                {
                    parameters.AddParameter(Params.sp_addlogin.passwd, passwordValue.Value);
                }
                IPropertyValue<string> defaultDatabaseValue;
                if (actionedit.Properties.TryGetNotNullProperty(ObjProperty.Infos.DefaultDatabase, out defaultDatabaseValue))
                {
                    parameters.AddParameter(Params.sp_addlogin.defdb, defaultDatabaseValue.Value);
                }
                IPropertyValue<string> defaultLanguage;
                if (actionedit.Properties.TryGetNotNullProperty(ObjProperty.Infos.LanguageName, out defaultLanguage))
                {
                    parameters.AddParameter(Params.sp_addlogin.deflanguage, defaultLanguage.Value);
                }
                IPropertyValue<byte[]> sid;
                // The SID is read as a byte array and passed through as is.
                if (actionedit.Properties.TryGetNotNullProperty(ObjProperty.Infos.SID, out sid))
                {
                    parameters.AddParameter(Params.sp_addlogin.sid, sid.Value);
                }
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }

            public static SavingActionStatuses CreateWindows8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_grantlogin);
                parameters.AddParameter(Params.sp_grantlogin.loginame, searchLevels.LastLevel.Index);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
        }
        /// <summary>
        /// Full-text index strategies. The ...8 variants script the index through
        /// sp_fulltext_table. CreateMore9 splits settings into separate actions and keeps the
        /// default create. Alter8 reports NotSupported, and AlterMore9 defers to the default
        /// handling.
        /// </summary>
        public static class FullTextIndex
        {
            public static SavingActionStatuses Alter8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                return SavingActionStatuses.NotSupported;
            }
            public static SavingActionStatuses AlterMore9(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                return SavingActionStatuses.Default;
            }
            public static SavingActionStatuses Drop8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {

                // GetParentLevels drops the index's own level, so the remaining levels name the
                // table. Their indexes are combined into one multi-part name for tabname.
                var searchLevels = actionedit.GetStrongSearchLevels().GetParentLevels();
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_fulltext_table);
                parameters.AddParameter(Params.sp_fulltext_table.tabname, SQLServerHelper.BrackedName.GetMultiName(searchLevels.Indexes));
                parameters.AddParameter(Params.sp_fulltext_table.action, FullTextTableActions.Drop);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
            /// <summary>
            /// Saves the create call, then the follow-up calls, in this order: activate (if
            /// IsDisabled is false), change tracking, background update, deactivate (if IsDisabled
            /// is true). The order makes a disabled index get its settings before it is
            /// deactivated. Both the catalog and the key index are required, and a missing one
            /// throws ApplicationException. Each helper removes its property, so no setting is
            /// scripted twice.
            /// </summary>
            public static SavingActionStatuses Create8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels().GetParentLevels();
                var tableName = SQLServerHelper.BrackedName.GetMultiName(searchLevels.Indexes);
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_fulltext_table);
                parameters.AddParameter(Params.sp_fulltext_table.tabname, tableName);
                parameters.AddParameter(Params.sp_fulltext_table.action, FullTextTableActions.Create);

                var catalogProp = actionedit.Properties.GetProperty(ObjProperty.Infos.FullTextCatalog);
                if (catalogProp == null)
                {
                    // The check is on the property's presence only. A present property whose value
                    // is not SearchLevels<string> would throw at the cast below instead.
                    throw new ApplicationException("Catalog is undefined in full text index create action!");
                }
                parameters.AddParameter(Params.sp_fulltext_table.ftcat, ((SearchLevels<string>)catalogProp.Value).LastLevel.Index);

                var keyIndexProp = actionedit.Properties.GetProperty(ObjProperty.Infos.ReferencedIndex);
                if (keyIndexProp == null)
                {
                    throw new ApplicationException("Key index is undefined in full text index create action!");
                }
                parameters.AddParameter(Params.sp_fulltext_table.keyname, ((SearchLevels<string>)keyIndexProp.Value).LastLevel.Index);

                StoredProcedure.GenerateAndSave(actionedit, parameters);

                // The follow-up saves are bracketed by Available and then None. Every helper call
                // sits between the two state changes.
                actionedit.ChangeSuspendedSubActions(SuspendedSubActions.Available);
                // ScriptIsDisabled8 acts only when IsDisabled equals the given value. Of this call
                // and the one with true, at most one fires. For example, IsDisabled = false fires
                // here as Activate, and the later call finds the property already removed.
                ScriptIsDisabled8(actionedit, tableName, context, false);

                ScriptChangeTracking8(actionedit, tableName, context);

                ScriptBackgroundUpdateIndex(actionedit, tableName, context);

                ScriptIsDisabled8(actionedit, tableName, context, true);
                actionedit.ChangeSuspendedSubActions(SuspendedSubActions.None);

                return SavingActionStatuses.Ignore;
            }

            /// <summary>
            /// Does not call a procedure for the index itself. It moves IsDisabled (false before,
            /// true after) into separate Alter actions and saves a background-update call, both
            /// within the Available/None bracket. It then returns Default, so the create itself
            /// still goes through the default handling.
            /// </summary>
            public static SavingActionStatuses CreateMore9(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var searchLevels = actionedit.GetStrongSearchLevels().GetParentLevels();
                var tableName = SQLServerHelper.BrackedName.GetMultiName(searchLevels.Indexes);
                actionedit.ChangeSuspendedSubActions(SuspendedSubActions.Available);

                ScriptIsDisabled9(actionedit, false);

                ScriptBackgroundUpdateIndex(actionedit, tableName, context);

                ScriptIsDisabled9(actionedit, true);
                actionedit.ChangeSuspendedSubActions(SuspendedSubActions.None);
                return SavingActionStatuses.Default;
            }

            /// <summary>
            /// Emits Activate or Deactivate through sp_fulltext_table only when IsDisabled exists
            /// and equals scriptValue. The property is removed, so a second call with the opposite
            /// value does nothing.
            /// </summary>
            static void ScriptIsDisabled8(DDLPropActionEdit actionedit, String tableName, ConvertContext context, bool scriptValue)
            {
                var disabledProp = actionedit.Properties.GetProperty(ObjProperty.Infos.IsDisabled);
                if (disabledProp != null && disabledProp.Value == scriptValue)
                {
                    actionedit.Properties.RemoveProperty(ObjProperty.Infos.IsDisabled);
                    var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_fulltext_table);
                    parameters.AddParameter(Params.sp_fulltext_table.tabname, tableName);
                    // Because the value equals scriptValue at this point, a call with true always
                    // produces Deactivate and a call with false always produces Activate.
                    parameters.AddParameter(Params.sp_fulltext_table.action, disabledProp.Value ? FullTextTableActions.Deactivate : FullTextTableActions.Activate);
                    StoredProcedure.GenerateAndSave(actionedit, parameters);
                }
            }

            /// <summary>
            /// Works like ScriptIsDisabled8, but instead of a procedure call it saves a separate
            /// Alter action on the same object carrying the IsDisabled property.
            /// </summary>
            static void ScriptIsDisabled9(DDLPropActionEdit actionedit, bool scriptValue)
            {
                var disabledProp = actionedit.Properties.GetProperty(ObjProperty.Infos.IsDisabled);
                if (disabledProp != null && disabledProp.Value == scriptValue)
                {
                    actionedit.Properties.RemoveProperty(ObjProperty.Infos.IsDisabled);
                    var newAction = actionedit.CreateActionEdit(ScriptActions.Infos.Alter, null) as DDLPropActionEdit;
                    newAction.SetObject(actionedit.Obj);
                    newAction.Properties.SetProperty(ObjProperty.Infos.IsDisabled, disabledProp);
                    actionedit.SaveAction(newAction);
                }
            }

            /// <summary>
            /// A present BackgroundUpdateFullTextIndex property maps true to start and false to
            /// stop. The property is removed once it has been scripted.
            /// </summary>
            static void ScriptBackgroundUpdateIndex(DDLPropActionEdit actionedit, String tableName, ConvertContext context)
            {
                var backgroundUpdateIndexProp = actionedit.Properties.GetProperty(ObjProperty.Infos.BackgroundUpdateFullTextIndex);
                if (backgroundUpdateIndexProp != null)
                {
                    actionedit.Properties.RemoveProperty(ObjProperty.Infos.BackgroundUpdateFullTextIndex);
                    var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_fulltext_table);
                    parameters.AddParameter(Params.sp_fulltext_table.tabname, tableName);
                    parameters.AddParameter(Params.sp_fulltext_table.action, backgroundUpdateIndexProp.Value ? FullTextTableActions.Start_background_updateindex : FullTextTableActions.Stop_background_updateindex);
                    StoredProcedure.GenerateAndSave(actionedit, parameters);
                }
            }

            /// <summary>
            /// A ChangeTracking value of 0 maps to Start_change_tracking; any other value maps to
            /// Stop_change_tracking. The property is removed after the call is saved.
            /// </summary>
            static void ScriptChangeTracking8(DDLPropActionEdit actionedit, String tableName, ConvertContext context)
            {
                var changeTrackingProp = actionedit.Properties.GetProperty(ObjProperty.Infos.ChangeTracking);
                if (changeTrackingProp != null)
                {
                    actionedit.Properties.RemoveProperty(ObjProperty.Infos.ChangeTracking);
                    var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_fulltext_table);
                    parameters.AddParameter(Params.sp_fulltext_table.tabname, tableName);
                    parameters.AddParameter(Params.sp_fulltext_table.action, changeTrackingProp.Value == 0 ? FullTextTableActions.Start_change_tracking : FullTextTableActions.Stop_change_tracking);
                    StoredProcedure.GenerateAndSave(actionedit, parameters);
                }
            }

            /// <summary>
            /// Moves ChangeTracking into a separate Alter action on the same object, in the same
            /// way that ScriptIsDisabled9 handles IsDisabled.
            /// </summary>
            static void ScriptChangeTracking9(DDLPropActionEdit actionedit)
            {
                var changeTrackingProp = actionedit.Properties.GetProperty(ObjProperty.Infos.ChangeTracking);
                if (changeTrackingProp != null)
                {
                    actionedit.Properties.RemoveProperty(ObjProperty.Infos.ChangeTracking);
                    var newAction = actionedit.CreateActionEdit(ScriptActions.Infos.Alter, null) as DDLPropActionEdit;
                    newAction.SetObject(actionedit.Obj);
                    newAction.Properties.SetProperty(ObjProperty.Infos.ChangeTracking, changeTrackingProp);
                    actionedit.SaveAction(newAction);
                }
            }
        }
        /// <summary>
        /// Full-text column strategies. They add or drop one column of a full-text index through
        /// sp_fulltext_column.
        /// </summary>
        public static class FullTextIndexColumn
        {
            /// <summary>
            /// The table name comes from the parent action's search levels, keeping only the levels
            /// selected by the codes 4 and 5. The column name comes from this action's own last
            /// level. The parent must be a DDLPropActionEdit, or the cast throws.
            /// </summary>
            static ParameterList GetParameters(DDLPropActionEdit actionedit, ConvertContext context, FullTextColumnActions action)
            {
                var searchLevels = ((DDLPropActionEdit)actionedit.Parent).GetStrongSearchLevels();
                var tableNameLevels = searchLevels.GetLevels(new byte[] { 4, 5 });
                var parameters = context.GenerateProcedureParameterList(Proc.Infos.sp_fulltext_column);
                parameters.AddParameter(Params.sp_fulltext_column.tabname, SQLServerHelper.BrackedName.GetMultiName(tableNameLevels.Indexes));
                parameters.AddParameter(Params.sp_fulltext_column.colname, actionedit.Obj.LastLevel.Index);
                parameters.AddParameter(Params.sp_fulltext_column.action, action);
                return parameters;
            }

            public static SavingActionStatuses Create(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var parameters = GetParameters(actionedit, context, FullTextColumnActions.Add);

                // Language and type column are both optional. The type column property must hold
                // SearchLevels<string>, and only its last level is used.
                var languageProp = actionedit.Properties.GetProperty(ObjProperty.Infos.LanguageLocalize);
                if (languageProp != null)
                    parameters.AddParameter(Params.sp_fulltext_column.language, languageProp.Value);

                var typeColumnProp = actionedit.Properties.GetProperty(ObjProperty.Infos.TypeColumn);
                if (typeColumnProp != null)
                    parameters.AddParameter(Params.sp_fulltext_column.type_colname, ((SearchLevels<string>)typeColumnProp.Value).LastLevel.Index);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
            public static SavingActionStatuses Drop(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var parameters = GetParameters(actionedit, context, FullTextColumnActions.Drop);
                StoredProcedure.GenerateAndSave(actionedit, parameters);
                return SavingActionStatuses.Ignore;
            }
        }

        /// <summary>
        /// Filegroup strategies. Properties are moved off the action, each into its own pair of
        /// nested Alter actions. The outer action targets the parent's object and the inner one
        /// targets this filegroup.
        /// </summary>
        public static class FileGroup
        {
            /// <summary>
            /// Moves every property out one by one, then returns Default, so the create is scripted
            /// with no properties left. For example, two properties yield two outer Alter actions,
            /// each holding one inner action that carries one property. The parent must be a
            /// DDLPropActionEdit.
            /// </summary>
            public static SavingActionStatuses Create(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                if (actionedit.Properties.Count != 0)
                {
                    var props = actionedit.Properties.GetAllProperties();
                    foreach (var property in props)
                    {
                        var newAction = actionedit.CreateAction(ScriptActions.Infos.Alter) as DDLPropActionEdit;
                        newAction.SetObject(((DDLPropActionEdit)actionedit.Parent).Obj);
                        var newPropAction = newAction.CreateAction(ScriptActions.Infos.Alter) as DDLPropActionEdit;
                        newPropAction.SetObject(actionedit.Obj.ToStrongTyped());
                        // The inner action receives exactly one property. The same property is
                        // removed from this action on the next line, so it is handled only once.
                        newPropAction.Properties.SetProperty(property.Info, property.Value);
                        actionedit.Properties.RemoveProperty(property.Info);
                        newAction.SaveAction(newPropAction);

                        actionedit.SaveAction(newAction);
                    }
                }
                return SavingActionStatuses.Default;
            }
            /// <summary>
            /// Same split as Create, except the loop stops while one property remains. That last
            /// property stays on this action for the default handling. For example, three
            /// properties give two split actions, and one property stays on the action.
            /// </summary>
            public static SavingActionStatuses Alter(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                var props = actionedit.Properties.GetAllProperties();
                var propsEnumerator = props.GetEnumerator();
                while (actionedit.Properties.Count > 1 && propsEnumerator.MoveNext())
                {
                    var property = propsEnumerator.Current;
                    var newAction = actionedit.CreateAction(ScriptActions.Infos.Alter) as DDLPropActionEdit;
                    newAction.SetObject(((DDLPropActionEdit)actionedit.Parent).Obj);
                    var newPropAction = newAction.CreateAction(ScriptActions.Infos.Alter) as DDLPropActionEdit;
                    newPropAction.SetObject(actionedit.Obj.ToStrongTyped());
                    newPropAction.Properties.SetProperty(property.Info, property.Value);
                    actionedit.Properties.RemoveProperty(property.Info);
                    newAction.SaveAction(newPropAction);

                    actionedit.SaveAction(newAction);
                }
                return SavingActionStatuses.Default;
            }
        }
        /// <summary>
        /// DDL trigger strategies. IsDisabled is separated from the rest of the change before the
        /// default or body handling runs.
        /// </summary>
        public static class DDLTrigger
        {
            /// <summary>
            /// An Alter action whose only property is IsDisabled is left as it is, since it already
            /// expresses just that change. In every other case, a non-null IsDisabled is removed
            /// and saved as a separate Alter action on the same object.
            /// </summary>
            static void HandleIsDisabled(DDLPropActionEdit actionedit)
            {
                IPropertyValue<Boolean> disabledPropValue;
                if (actionedit.Properties.TryGetNotNullProperty(ObjProperty.Infos.IsDisabled, out disabledPropValue))
                {
                    if (actionedit.Properties.Count == 1 && actionedit.Info == ScriptActions.Infos.Alter)
                        return;
                    actionedit.Properties.RemoveProperty(ObjProperty.Infos.IsDisabled);
                    var newAction = actionedit.CreateAction(ScriptActions.Infos.Alter) as DDLPropActionEdit;
                    newAction.SetObject(actionedit.Obj);
                    newAction.Properties.SetProperty(ObjProperty.Infos.IsDisabled, disabledPropValue);
                    actionedit.SaveAction(newAction);
                }
            }
            public static SavingActionStatuses CLR(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                HandleIsDisabled(actionedit);
                return Default(type, actionedit, context);
            }
            /// <summary>
            /// A Body or BodyPart property sends the action through BodyObjectStrategy, after
            /// IsDisabled has been split off. Without either property, the action goes to Default.
            /// </summary>
            public static SavingActionStatuses SQL(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                HandleIsDisabled(actionedit);
                if (actionedit.Properties.Contains(ObjProperty.Infos.Body) || actionedit.Properties.Contains(ObjProperty.Infos.BodyPart))
                    return BodyObjectStrategy(type, actionedit, context);
                return Default(type, actionedit, context);
            }
        }
        /// <summary>
        /// DML trigger strategies. The ...8 and ...More9 variants split off IsDisabled differently,
        /// and both skip the split when the parent type index contains the fixed mask.
        /// </summary>
        public static class DMLTrigger
        {
            /// <summary>
            /// When the split happens, the outer Alter targets the object held in ParentObject, and
            /// the inner Alter targets this trigger. IsDisabled is set on the outer action, and
            /// ParentObject must exist. An Alter action whose only property is IsDisabled is left
            /// untouched.
            /// </summary>
            static void HandleIsDisabledOnly8(DDLPropActionEdit actionedit)
            {
                if (BitWorker.ContainsBitMask(actionedit.ParentTypeIndex, 6291456))
                    return;
                IPropertyValue<Boolean> disabledPropValue;
                if (actionedit.Properties.TryGetNotNullProperty(ObjProperty.Infos.IsDisabled, out disabledPropValue))
                {
                    if (actionedit.Properties.Count == 1 && actionedit.Info == ScriptActions.Infos.Alter)
                        return;
                    actionedit.Properties.RemoveProperty(ObjProperty.Infos.IsDisabled);
                    var newAction = actionedit.CreateAction(ScriptActions.Infos.Alter) as DDLPropActionEdit;
                    newAction.SetObject(actionedit.Properties.GetProperty(ObjProperty.Infos.ParentObject).Value.ToStrongTyped());
                    var newPropAction = newAction.CreateAction(ScriptActions.Infos.Alter) as DDLPropActionEdit;
                    newPropAction.SetObject(actionedit.Obj);
                    newAction.Properties.SetProperty(ObjProperty.Infos.IsDisabled, disabledPropValue);
                    newAction.SaveAction(newPropAction);
                    actionedit.SaveAction(newAction);
                }
            }
            /// <summary>
            /// Here the new Alter targets the trigger itself and carries both IsDisabled and
            /// ParentObject. The early return checks for two properties, so an Alter holding
            /// IsDisabled plus one other property is left as it is.
            /// </summary>
            static void HandleIsDisabledMore9(DDLPropActionEdit actionedit)
            {
                if (BitWorker.ContainsBitMask(actionedit.ParentTypeIndex, 6291456))
                    return;
                IPropertyValue<Boolean> disabledPropValue;
                if (actionedit.Properties.TryGetNotNullProperty(ObjProperty.Infos.IsDisabled, out disabledPropValue))
                {
                    if (actionedit.Properties.Count == 2 && actionedit.Info == ScriptActions.Infos.Alter)
                        return;
                    actionedit.Properties.RemoveProperty(ObjProperty.Infos.IsDisabled);
                    var newAction = actionedit.CreateAction(ScriptActions.Infos.Alter) as DDLPropActionEdit;
                    newAction.SetObject(actionedit.Obj);
                    newAction.Properties.SetProperty(ObjProperty.Infos.IsDisabled, disabledPropValue);
                    newAction.Properties.SetProperty(ObjProperty.Infos.ParentObject, actionedit.Properties.GetProperty(ObjProperty.Infos.ParentObject));
                    actionedit.SaveAction(newAction);
                }
            }
            public static SavingActionStatuses SQLOnly8(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                HandleIsDisabledOnly8(actionedit);
                if (actionedit.Properties.Contains(ObjProperty.Infos.Body) || actionedit.Properties.Contains(ObjProperty.Infos.BodyPart))
                    return BodyObjectStrategy(type, actionedit, context);
                // If splitting left an Alter with no properties, Default is returned directly,
                // without running the Default strategy.
                if (actionedit.Info == ScriptActions.Infos.Alter && actionedit.Properties.Count == 0)
                    return SavingActionStatuses.Default;
                return Default(type, actionedit, context);
            }
            public static SavingActionStatuses SQLMore9(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                HandleIsDisabledMore9(actionedit);
                if (actionedit.Properties.Contains(ObjProperty.Infos.Body) || actionedit.Properties.Contains(ObjProperty.Infos.BodyPart))
                    return BodyObjectStrategy(type, actionedit, context);
                return Default(type, actionedit, context);
            }
            public static SavingActionStatuses CLR(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                HandleIsDisabledMore9(actionedit);
                return Default(type, actionedit, context);
            }
        }

        /// <summary>
        /// Constraint strategies. They decide whether a constraint create or alter is scripted on
        /// its own or wrapped inside an Alter of the owning object.
        /// </summary>
        public static class Constraint
        {
            /// <summary>
            /// If the parent type index lacks the fixed mask, the action goes straight to Default.
            /// Otherwise a clone of this action is nested inside a new Alter of the parent's
            /// object, the wrapper is saved under this action, and Ignore is returned.
            /// </summary>
            public static SavingActionStatuses Create_HandleFileTable(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                if (!BitWorker.ContainsBitMask(actionedit.ParentTypeIndex, 6291461))
                    return Default(type, actionedit, context);
                var newAction = actionedit.CreateAction(ScriptActions.Infos.Alter) as DDLPropActionEdit;
                newAction.SetObject(((DDLPropActionEdit)actionedit.Parent).Obj.ToStrongTyped());

                var propertyActionSave = actionedit.Clone(newAction);
                newAction.SaveAction(propertyActionSave);
                actionedit.SaveAction(newAction);
                return SavingActionStatuses.Ignore;
            }
            /// <summary>
            /// Wrapped parents go to Create_HandleFileTable. For Create actions whose parent type
            /// matches either mask, a true IsDisabled or IsNotTrusted is taken out of the create.
            /// Except for a default-index name, it is then reapplied through a follow-up Alter of
            /// the owning object. Every path that does not go to Create_HandleFileTable ends in
            /// Default.
            /// </summary>
            public static SavingActionStatuses Create(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                if (BitWorker.ContainsBitMask(actionedit.ParentTypeIndex, 6291461))
                {
                    return Create_HandleFileTable(type, actionedit, context);
                }

                if (actionedit.Info == ScriptActions.Infos.Create)
                {
                    if (BitWorker.ContainsBitMask(actionedit.ParentTypeIndex, new int[] { 6291456, 8912896 }))
                    {
                        // The value is false only when the parent is an Alter and its type index
                        // contains the first mask. In that case IsNotTrusted is moved onto the
                        // parent action instead of into a new action. Any other parent makes it
                        // true.
                        var separateNewAction = ((IModelAction)actionedit.Parent).Info != ScriptActions.Infos.Alter || !BitWorker.ContainsBitMask(actionedit.ParentTypeIndex, 6291456);
                        IPropertyValue<Boolean> isDisabled = null;
                        IPropertyValue<Boolean> isNotTrusted = null;
                        actionedit.Properties.TryGetNotNullProperty(ObjProperty.Infos.IsDisabled, out isDisabled);
                        // IsNotTrusted is read up front only for the separate-action case.
                        // Otherwise it stays null here and is handled in the else branch below.
                        if (separateNewAction)
                            actionedit.Properties.TryGetNotNullProperty(ObjProperty.Infos.IsNotTrusted, out isNotTrusted);
                        // The flags are removed only when at least one of them is true. False or
                        // missing flags stay on the create action.
                        if ((isDisabled != null && isDisabled.Value) || (isNotTrusted != null && isNotTrusted.Value))
                        {
                            actionedit.Properties.RemoveProperty(ObjProperty.Infos.IsDisabled);
                            if (separateNewAction)
                                actionedit.Properties.RemoveProperty(ObjProperty.Infos.IsNotTrusted);
                            else
                            {
                                IPropertyValue<Boolean> isNotTrustedValue;
                                if (actionedit.Properties.TryGetNotNullProperty(ObjProperty.Infos.IsNotTrusted, out isNotTrustedValue))
                                {
                                    actionedit.Properties.RemoveProperty(ObjProperty.Infos.IsNotTrusted);
                                    ((DDLPropActionEdit)actionedit.Parent).Properties.SetProperty(ObjProperty.Infos.IsNotTrusted, isNotTrustedValue);
                                }
                            }
                            // For a default-index name, no follow-up Alter is built. The removed
                            // IsDisabled is then not reapplied anywhere.
                            if (!actionedit.Obj.LastLevel.IsDefaultIndex)
                            {
                                var newAction = actionedit.CreateAction(ScriptActions.Infos.Alter) as DDLPropActionEdit;
                                // A parent type index containing this mask means the owning object
                                // is the grandparent. Otherwise the owning object is the parent.
                                if (BitWorker.ContainsBitMask(actionedit.ParentTypeIndex, 8912896))
                                {
                                    newAction.SetObject(((DDLPropActionEdit)actionedit.Parent.Parent).Obj.ToStrongTyped());
                                }
                                else
                                {
                                    newAction.SetObject(((DDLPropActionEdit)actionedit.Parent).Obj.ToStrongTyped());
                                }

                                var newPropAction = newAction.CreateAction(ScriptActions.Infos.Alter) as DDLPropActionEdit;
                                // The inner target is built from the constraint's name alone,
                                // paired with the code that the level-2 tables map to CONSTRAINT.
                                newPropAction.SetObject(new SearchLevels<string>(6, new SearchLevel<string>[] { new SearchLevel<string>(actionedit.Obj.LastLevel.Index, 536936448) }));
                                // The flags are set on the outer Alter, and only the ones that
                                // were read. When separateNewAction is false, isNotTrusted is null
                                // and is skipped here.
                                if (isDisabled != null)
                                    newAction.Properties.SetProperty(ObjProperty.Infos.IsDisabled, isDisabled);
                                if (isNotTrusted != null)
                                    newAction.Properties.SetProperty(ObjProperty.Infos.IsNotTrusted, isNotTrusted);
                                newAction.SaveAction(newPropAction);

                                actionedit.SaveAction(newAction);
                            }
                        }

                    }
                }
                return Default(type, actionedit, context);
            }
            /// <summary>
            /// An Alter that has no properties, sits under an Alter parent whose type index equals
            /// the fixed value exactly (not a mask test), returns Default without running the
            /// Default strategy. Every other case runs Default.
            /// </summary>
            public static SavingActionStatuses Alter(ItemType<PropertyHolderContext, ConvertContext> type, DDLPropActionEdit actionedit, ConvertContext context)
            {
                if (actionedit.Properties.Count == 0 && actionedit.Parent != null && actionedit.ParentTypeIndex == 6291456 && ((IModelAction)actionedit.Parent).Info == ScriptActions.Infos.Alter && actionedit.Info == ScriptActions.Infos.Alter)
                {
                    return SavingActionStatuses.Default;
                }
                return Default(type, actionedit, context);
            }
        }
    }
}
