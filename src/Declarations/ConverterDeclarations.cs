/*
 * Fills the strategy generators it is handed, stating which conversion strategy applies under
 * which divisor condition. Each nested action class exposes the same three entry points.
 * FillCommon registers strategies not tied to an object type. FillTypes registers per ObjType.
 * FillProperties registers per ObjType and ObjProperty. Every registration pairs a condition from
 * the passed IDivisorConditions (such as All.More8 or ExceptAzure.Only8) with a strategy,
 * sometimes narrowed by a trailing integer key. No state is kept here, so the registrations that
 * exist are exactly the SetValue calls written below.
 */
using Quest.Schema.MSSQL.ActionConverter.Converter;
using Quest.Schema.MSSQL.ActionConverter.Procedures;
using Quest.Schema.Common.Base;
using Quest.Schema.Common.Base.Static;
using Quest.Schema.Common.Base.Static.Typed;
using Quest.Schema.Common.Types;
using Quest.Schema.Common.Actions.Declarations.ActionConverter;
using Quest.Schema.Common.Interfaces.Tree.Search;
using static Quest.Schema.MSSQL.ActionConverter.Converter.PropertyStrategies;
using Quest.Schema.MSSQL.Interfaces;
using static Quest.Schema.MSSQL.ActionConverter.Converter.TypeStrategies;
using Quest.Schema.MSSQL.ActionConverter.Procedures.Enums;
using static Quest.Schema.MSSQL.ActionConverter.Converter.StaticStrategies;

namespace Quest.Schema.MSSQL.ActionConverter.Declarations
{
    /// <summary>
    /// Serves only as a container and has no fields. Drop, Bind, Create, Alter and Recompile each
    /// offer FillCommon, FillTypes and FillProperties with identical parameter lists, so a caller
    /// can drive all five the same way. Every result goes into the generator argument of the call.
    /// </summary>
    internal static class ConverterDeclarations
    {
        /// <summary>
        /// Drop registers only through FillTypes. Its FillCommon and FillProperties add nothing, so
        /// no action-wide or per-property Drop strategy comes from this class.
        /// </summary>
        public static class Drop
        {
            #region Common
            /// <summary>
            /// Adds no entry to the generator. Bind and Recompile use the same signature to
            /// register one strategy per condition range.
            /// </summary>
            public static void FillCommon<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ValueStaticGenerator<TDvsr, int, SavingActionPreHandlingStrategy<ConvertContext>, TypedValueStaticSet<SavingActionPreHandlingStrategy<ConvertContext>>> generator) where TDvsr : Common.Interfaces.Divisor
            {
            }
            #endregion

           #region Types
            /// <summary>
            /// Each block fetches a setter bound to one ObjType.Infos entry and registers on it
            /// alone. The shared TDvsr type parameter forces the conditions and the generator to
            /// agree on the divisor type. A type that is never passed to GetSetter gets no Drop
            /// strategy from this method.
            /// </summary>
            public static void FillTypes<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, Common.Interfaces.Types.TypeInfo, SavingActionPreHandlingTypedStrategy<Interfaces.PropertyHolderContext, ConvertContext>> generator) where TDvsr : Common.Interfaces.Divisor
            {
                var dropApplicationRoleSetter = generator.GetSetter(ObjType.Infos.ApplicationRole);
                // Registered only for ExceptAzure.Only8; under any other condition ApplicationRole
                // gets no Drop strategy from here.
                dropApplicationRoleSetter.SetValue(conditions.ExceptAzure.Only8, ApplicationRole.Drop8);

                var dropPrincipalAliasSetter = generator.GetSetter(ObjType.Infos.DatabasePrincipalAlias);
                // Only8To9 is the one range in the class with a name bounded on both ends. The
                // alias type uses it for both Drop and Create.
                dropPrincipalAliasSetter.SetValue(conditions.All.Only8To9, DatabasePrincipalAlias.Drop);

                var dropExtendedPropertySetter = generator.GetSetter(ObjType.Infos.ExtendedProperty);
                // Two calls split the conditions. ExceptAzure.Only8 gets Drop8 and All.More9 gets
                // DropMore9. A divisor matching neither, for example one that only satisfies an
                // Azure Only8 condition, gets no ExtendedProperty drop strategy here.
                dropExtendedPropertySetter.SetValue(conditions.ExceptAzure.Only8, ExtendedProperty.Drop8);
                dropExtendedPropertySetter.SetValue(conditions.All.More9, ExtendedProperty.DropMore9);

                var dropFullTextCatalogSetter = generator.GetSetter(ObjType.Infos.FullTextCatalog);
                dropFullTextCatalogSetter.SetValue(conditions.ExceptAzure.Only8, FullTextCatalog.Drop8);

                var dropFullTextIndexSetter = generator.GetSetter(ObjType.Infos.FullTextIndex);
                dropFullTextIndexSetter.SetValue(conditions.ExceptAzure.Only8, FullTextIndex.Drop8);

                var dropFullTextIndexColumnSetter = generator.GetSetter(ObjType.Infos.FullTextIndexColumn);
                dropFullTextIndexColumnSetter.SetValue(conditions.ExceptAzure.Only8, FullTextIndexColumn.Drop);

                var dropLoginSetter = generator.GetSetter(ObjType.Infos.Login);
                // Login's Only8 slot is filled with ErrorStrategy from HandlingTypeStrategies,
                // closed over PropertyHolderContext and ConvertContext to match the setter's
                // strategy type. The Login.DropSQL8 and Login.DropWindows8 strategies are
                // registered under ObjType.Infos.ServerPrincipal further down instead.
                dropLoginSetter.SetValue(conditions.ExceptAzure.Only8, HandlingTypeStrategies<PropertyHolderContext, ConvertContext>.ErrorStrategy);

                var dropRoleSetter = generator.GetSetter(ObjType.Infos.Role);
                dropRoleSetter.SetValue(conditions.ExceptAzure.Only8, Role.Drop8);

                var dropRoleMemberSetter = generator.GetSetter(ObjType.Infos.RoleMember);
                // One registration covers the whole All.More8 condition. There is no Only8 and
                // More9 split for RoleMember, and the same holds in Create.
                dropRoleMemberSetter.SetValue(conditions.All.More8, RoleMember.Drop);

                var dropServerPrincipalSetter = generator.GetSetter(ObjType.Infos.ServerPrincipal);
                // The same type and the same ExceptAzure.Only8 condition appear twice, told apart
                // only by the trailing key. Key 515 gets Login.DropSQL8 and key 517 gets
                // Login.DropWindows8. Create.FillTypes uses the identical key pair for
                // ServerPrincipal.
                dropServerPrincipalSetter.SetValue(conditions.ExceptAzure.Only8, Login.DropSQL8, 515);
                dropServerPrincipalSetter.SetValue(conditions.ExceptAzure.Only8, Login.DropWindows8, 517);

                var dropTypeSetter = generator.GetSetter(ObjType.Infos.Type);
                // Both Type and User need the Converter.TypeStrategies prefix because
                // PropertyStrategies also has nested Type and User classes.
                dropTypeSetter.SetValue(conditions.ExceptAzure.Only8, Converter.TypeStrategies.Type.Drop8);

                var dropUserSetter = generator.GetSetter(ObjType.Infos.User);
                dropUserSetter.SetValue(conditions.ExceptAzure.Only8, Converter.TypeStrategies.User.Drop8);
            }
            #endregion
           #region Properties
            /// <summary>
            /// Registers no property strategies for Drop.
            /// </summary>
            public static void FillProperties<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Quest.Schema.Common.Interfaces.Types.TypeInfo, Common.Actions.Declarations.ActionConverter.Types.Common.IConvertPropertyMethodSetter<TDvsr, ConvertContext>> generator) where TDvsr : Common.Interfaces.Divisor
            {
            }
            #endregion
        }

        /// <summary>
        /// Bind registers only action-wide strategies through FillCommon; its FillTypes and
        /// FillProperties are empty.
        /// </summary>
        public static class Bind
        {
            #region Common
            /// <summary>
            /// FillCommon writes straight to the generator with no GetSetter step, so each call
            /// fills one condition range for the action as a whole. A divisor matching
            /// ExceptAzure.Only8 resolves to Bind8, and one matching All.More9 resolves to
            /// BindMore9. A divisor in neither range gets nothing from these two calls.
            /// </summary>
            public static void FillCommon<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ValueStaticGenerator<TDvsr, int, SavingActionPreHandlingStrategy<ConvertContext>, TypedValueStaticSet<SavingActionPreHandlingStrategy<ConvertContext>>> generator) where TDvsr : Common.Interfaces.Divisor
            {
                // Bind8 is written with its full class path, while BindMore9 on the next line is
                // reached through the using static imports.
                generator.SetValue(conditions.ExceptAzure.Only8, Converter.StaticStrategies.Bind8);
                generator.SetValue(conditions.All.More9, BindMore9);
            }
            #endregion

            #region Types
            /// <summary>
            /// Adds no type-specific Bind strategies.
            /// </summary>
            public static void FillTypes<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, Common.Interfaces.Types.TypeInfo, SavingActionPreHandlingTypedStrategy<Interfaces.PropertyHolderContext, ConvertContext>> generator) where TDvsr : Common.Interfaces.Divisor
            {
            }
            #endregion
            #region Properties
            /// <summary>
            /// Adds no property-specific Bind strategies.
            /// </summary>
            public static void FillProperties<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Quest.Schema.Common.Interfaces.Types.TypeInfo, Common.Actions.Declarations.ActionConverter.Types.Common.IConvertPropertyMethodSetter<TDvsr, ConvertContext>> generator) where TDvsr : Common.Interfaces.Divisor
            {
            }
            #endregion
        }

        /// <summary>
        /// Create holds the largest tables: creation strategies per object type in FillTypes and
        /// per-property strategies in FillProperties. FillCommon is empty.
        /// </summary>
        public static class Create
        {
            #region Common
            /// <summary>
            /// Adds no action-wide Create strategy.
            /// </summary>
            public static void FillCommon<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ValueStaticGenerator<TDvsr, int, SavingActionPreHandlingStrategy<ConvertContext>, TypedValueStaticSet<SavingActionPreHandlingStrategy<ConvertContext>>> generator) where TDvsr : Common.Interfaces.Divisor
            {
            }
            #endregion

            #region Types
            /// <summary>
            /// Many types here use an open-ended More8 condition, so a single call covers the whole
            /// range. Types whose strategy differs by range pair an Only8 entry with a More9 entry,
            /// as DMLTrigger, ExtendedProperty and FullTextIndex do.
            /// </summary>
            public static void FillTypes<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, Common.Interfaces.Types.TypeInfo, SavingActionPreHandlingTypedStrategy<Interfaces.PropertyHolderContext, ConvertContext>> generator) where TDvsr : Common.Interfaces.Divisor
            {
                // Check reuses Constraint.Create, the same strategy ForeignKey receives below, so
                // a change to Constraint.Create affects both types.
                var createConstraintSetter = generator.GetSetter(ObjType.Infos.Check);
                createConstraintSetter.SetValue(conditions.All.More8, Constraint.Create);

                // DatabasePrincipal is split by key. Under All.Only8, keys 529, 515 and 518 get
                // ApplicationRole.Create8, User.Create8 and Role.Create8. Under All.More9 only key
                // 518 is registered. A 515 or 529 key under More9 therefore finds no entry from
                // this method.
                var createPrincipalSetter = generator.GetSetter(ObjType.Infos.DatabasePrincipal);
                createPrincipalSetter.SetValue(conditions.All.Only8, ApplicationRole.Create8, 529);
                createPrincipalSetter.SetValue(conditions.All.Only8, Converter.TypeStrategies.User.Create8, 515);
                createPrincipalSetter.SetValue(conditions.All.Only8, Role.Create8, 518);
                // HandlingPropertiesWithoutDrop comes from the same HandlingTypeStrategies class
                // as ErrorStrategy in Drop, closed over the same two context types.
                createPrincipalSetter.SetValue(conditions.All.More9, HandlingTypeStrategies<PropertyHolderContext, ConvertContext>.HandlingPropertiesWithoutDrop, 518);

                var createDBPrincipalAliasSetter = generator.GetSetter(ObjType.Infos.DatabasePrincipalAlias);
                // Uses the same Only8To9 condition as the alias entry in Drop.FillTypes, so alias
                // creation and removal are registered for the same divisors.
                createDBPrincipalAliasSetter.SetValue(conditions.All.Only8To9, DatabasePrincipalAlias.Create);

                var createDDLTriggerSetter = generator.GetSetter(ObjType.Infos.DDLTrigger);
                // DDLTrigger creation starts at More9 and is split by key: 64 gets DDLTrigger.CLR
                // and 128 gets DDLTrigger.SQL. Alter.FillTypes repeats this pair exactly.
                createDDLTriggerSetter.SetValue(conditions.All.More9, DDLTrigger.CLR, 64);
                createDDLTriggerSetter.SetValue(conditions.All.More9, DDLTrigger.SQL, 128);

                var createDefaultSetter = generator.GetSetter(ObjType.Infos.Default);
                // BodyObjectStrategy is shared by Default, Function, Procedure, Rule and View in
                // this method. Alter.FillTypes also uses it for Function, Procedure and View, so a
                // change to it reaches all of them.
                createDefaultSetter.SetValue(conditions.ExceptAzure.More8, BodyObjectStrategy);

                var createDMLTrigger = generator.GetSetter(ObjType.Infos.DMLTrigger);
                // The key 64 entry covers all of All.More8 with one strategy. Key 128 is split
                // into SQLOnly8 for All.Only8 and SQLMore9 for All.More9.
                createDMLTrigger.SetValue(conditions.All.More8, DMLTrigger.CLR, 64);
                createDMLTrigger.SetValue(conditions.All.Only8, DMLTrigger.SQLOnly8, 128);
                createDMLTrigger.SetValue(conditions.All.More9, DMLTrigger.SQLMore9, 128);

                var createExtPropertySetter = generator.GetSetter(ObjType.Infos.ExtendedProperty);
                // Both ExtendedProperty entries use All, whereas the Only8 drop entry is limited
                // to ExceptAzure.
                createExtPropertySetter.SetValue(conditions.All.Only8, ExtendedProperty.Create8);
                createExtPropertySetter.SetValue(conditions.All.More9, ExtendedProperty.CreateMore9);

                var createFileGroupSetter = generator.GetSetter(ObjType.Infos.FileGroup);
                // FileGroup.Create is registered twice under the same condition, for keys 515 and
                // 517. Both keys resolve to the same strategy, and another key would need its own
                // call.
                createFileGroupSetter.SetValue(conditions.ExceptAzure.More8, FileGroup.Create, 515);
                createFileGroupSetter.SetValue(conditions.ExceptAzure.More8, FileGroup.Create, 517);

                var createForeignKeySetter = generator.GetSetter(ObjType.Infos.ForeignKey);
                createForeignKeySetter.SetValue(conditions.All.More8, Constraint.Create);

                var createFullTextCatalogSetter = generator.GetSetter(ObjType.Infos.FullTextCatalog);
                // Only the ExceptAzure.Only8 range gets a FullTextCatalog create strategy here.
                createFullTextCatalogSetter.SetValue(conditions.ExceptAzure.Only8, FullTextCatalog.Create8);

                var createFullTextIndexSetter = generator.GetSetter(ObjType.Infos.FullTextIndex);
                // FullTextIndex mixes conditions: the Only8 entry is limited to ExceptAzure while
                // the More9 entry uses All.
                createFullTextIndexSetter.SetValue(conditions.ExceptAzure.Only8, FullTextIndex.Create8);
                createFullTextIndexSetter.SetValue(conditions.All.More9, FullTextIndex.CreateMore9);

                var createFullTextIndexColumnSetter = generator.GetSetter(ObjType.Infos.FullTextIndexColumn);
                // FullTextIndexColumn creation is registered for All.Only8 only, whereas its drop
                // entry is limited to ExceptAzure.Only8.
                createFullTextIndexColumnSetter.SetValue(conditions.All.Only8, FullTextIndexColumn.Create);

                var createFunctionSetter = generator.GetSetter(ObjType.Infos.Function);
                // Function and Procedure each register BodyObjectStrategy under keys 133 and 131.
                // The same two keys reappear in FillProperties for their AnsiNulls and
                // QuotedIdentifier entries.
                createFunctionSetter.SetValue(conditions.All.More8, BodyObjectStrategy, 133);
                createFunctionSetter.SetValue(conditions.All.More8, BodyObjectStrategy, 131);

                var createIndexSetter = generator.GetSetter(ObjType.Infos.Index);
                // Index creation starts at ExceptAzure.More11 and is registered only for keys 6
                // and 9, both with Constraint.Create_HandleFileTable. Other keys and earlier
                // ranges get no Index create strategy here.
                createIndexSetter.SetValue(conditions.ExceptAzure.More11, Constraint.Create_HandleFileTable, 6);
                createIndexSetter.SetValue(conditions.ExceptAzure.More11, Constraint.Create_HandleFileTable, 9);

                var createProcedureSetter = generator.GetSetter(ObjType.Infos.Procedure);
                createProcedureSetter.SetValue(conditions.All.More8, BodyObjectStrategy, 131);
                createProcedureSetter.SetValue(conditions.All.More8, BodyObjectStrategy, 133);

                var createRoleMemberSetter = generator.GetSetter(ObjType.Infos.RoleMember);
                // Same All.More8 condition as RoleMember.Drop in the Drop class.
                createRoleMemberSetter.SetValue(conditions.All.More8, RoleMember.Create);

                var ruleSetter = generator.GetSetter(ObjType.Infos.Rule);
                ruleSetter.SetValue(conditions.ExceptAzure.More8, BodyObjectStrategy);

                var createServerPrincipalSetter = generator.GetSetter(ObjType.Infos.ServerPrincipal);
                // Mirrors the Drop entries for ServerPrincipal. Key 515 gets Login.CreateSQL8 and
                // key 517 gets Login.CreateWindows8, both only under ExceptAzure.Only8.
                createServerPrincipalSetter.SetValue(conditions.ExceptAzure.Only8, Login.CreateSQL8, 515);
                createServerPrincipalSetter.SetValue(conditions.ExceptAzure.Only8, Login.CreateWindows8, 517);

                var createTypeSetter = generator.GetSetter(ObjType.Infos.Type);
                // A single key, 645, is registered for Type creation, and only under
                // ExceptAzure.Only8.
                createTypeSetter.SetValue(conditions.ExceptAzure.Only8, Converter.TypeStrategies.Type.Create8, 645);

                var createViewSetter = generator.GetSetter(ObjType.Infos.View);
                createViewSetter.SetValue(conditions.All.More8, BodyObjectStrategy);
            }
            #endregion

            #region Properties
            /// <summary>
            /// Each call names a type, a property from ObjProperty.Infos and the strategy for that
            /// property, sometimes with the same kind of trailing key FillTypes uses. The setters
            /// come from an ISetGeneratorFiller keyed by TypeInfo and yield
            /// IConvertPropertyMethodSetter instances rather than the typed strategy setters of
            /// FillTypes.
            /// </summary>
            public static void FillProperties<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Quest.Schema.Common.Interfaces.Types.TypeInfo, Common.Actions.Declarations.ActionConverter.Types.Common.IConvertPropertyMethodSetter<TDvsr, ConvertContext>> generator) where TDvsr : Common.Interfaces.Divisor
            {
                var columnPropSetter = generator.GetSetter(ObjType.Infos.Column);
                // Column gets Default and Rule under All.More8. Alter.FillProperties repeats both
                // and adds a Name entry.
                columnPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.Default, Column.Default);
                columnPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.Rule, Column.Rule);

                var DatabasePrincipalPropSetter = generator.GetSetter(ObjType.Infos.DatabasePrincipal);
                // DatabasePrincipal's AuthorizationPrincipal starts at More9, one range later than
                // the Function, Procedure, Table, Type and View entries in this method.
                DatabasePrincipalPropSetter.SetValue(conditions.All.More9, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);

                var DDLTriggerSetter = generator.GetSetter(ObjType.Infos.DDLTrigger);
                // Both trigger types key their AnsiNulls and QuotedIdentifier entries to 128, the
                // key FillTypes gives the SQL trigger strategies. The key 64 entries get no such
                // property strategies here.
                DDLTriggerSetter.SetValue(conditions.All.More9, ObjProperty.Infos.AnsiNulls, AnsiNulls, 128);
                DDLTriggerSetter.SetValue(conditions.All.More9, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier, 128);

                var DMLTriggerSetter = generator.GetSetter(ObjType.Infos.DMLTrigger);
                DMLTriggerSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AnsiNulls, AnsiNulls, 128);
                DMLTriggerSetter.SetValue(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier, 128);

                var FunctionPropSetter = generator.GetSetter(ObjType.Infos.Function);
                FunctionPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);
                // AnsiNulls and QuotedIdentifier are registered once per key, 133 and 131,
                // matching the two BodyObjectStrategy keys. AuthorizationPrincipal above has no
                // key and is registered once.
                FunctionPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AnsiNulls, AnsiNulls, 133);
                FunctionPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier, 133);
                FunctionPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AnsiNulls, AnsiNulls, 131);
                FunctionPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier, 131);

                var IndexPropSetter = generator.GetSetter(ObjType.Infos.Index);
                // IndexOption takes an IndexOptions value and yields the strategy, so
                // AllowPageLocks and AllowRowLocks differ only in the enum argument. Both are
                // limited to ExceptAzure.Only8.
                IndexPropSetter.SetValue(conditions.ExceptAzure.Only8, ObjProperty.Infos.AllowPageLocks, IndexOption(IndexOptions.AllowPageLocks));
                IndexPropSetter.SetValue(conditions.ExceptAzure.Only8, ObjProperty.Infos.AllowRowLocks, IndexOption(IndexOptions.AllowRowLocks));
                // StatsPagesCount, StatsRowsCount and StatsStream are shared with Key and Table.
                // Statistic uses its own Converter.PropertyStrategies.Statistic members instead.
                IndexPropSetter.SetValue(conditions.ExceptAzure.Only8, ObjProperty.Infos.PagesCount, StatsPagesCount);
                IndexPropSetter.SetValue(conditions.ExceptAzure.Only8, ObjProperty.Infos.RowsCount, StatsRowsCount);
                IndexPropSetter.SetValue(conditions.ExceptAzure.Only8, ObjProperty.Infos.StatsStream, StatsStream);

                var KeyPropSetter = generator.GetSetter(ObjType.Infos.Key);
                // Key registers the three statistics strategies under All.More8, whereas Index
                // above uses ExceptAzure.Only8.
                KeyPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.PagesCount, StatsPagesCount);
                KeyPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.RowsCount, StatsRowsCount);
                KeyPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.StatsStream, StatsStream);

                var procPropSetter = generator.GetSetter(ObjType.Infos.Procedure);
                procPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);
                procPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AnsiNulls, AnsiNulls, 131);
                procPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier, 131);
                procPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AnsiNulls, AnsiNulls, 133);
                procPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier, 133);

                var sequencePropSetter = generator.GetSetter(ObjType.Infos.Sequence);
                // The cast to PropertyInfo<object> fixes the static type of SequenceCurrentValue
                // for this SetValue call. This is the only property registered through a cast, and
                // it is limited to ExceptAzure.More11.
                sequencePropSetter.SetValue(conditions.ExceptAzure.More11, (Common.Interfaces.ObjectProperties.PropertyInfo<object>)ObjProperty.Infos.SequenceCurrentValue, Converter.PropertyStrategies.Sequence.SequenceCurrentValue);

                var statisticPropSetter = generator.GetSetter(ObjType.Infos.Statistic);
                // Statistic's page and row counts use the strategies nested in
                // Converter.PropertyStrategies.Statistic, not the shared Stats ones.
                statisticPropSetter.SetValue(conditions.ExceptAzure.More8, ObjProperty.Infos.PagesCount, Converter.PropertyStrategies.Statistic.PagesCount);
                statisticPropSetter.SetValue(conditions.ExceptAzure.More8, ObjProperty.Infos.RowsCount, Converter.PropertyStrategies.Statistic.RowsCount);

                var synonymPropertySetter = generator.GetSetter(ObjType.Infos.Synonym);
                synonymPropertySetter.SetValue(conditions.All.More9, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);

                var TablePropertySetter = generator.GetSetter(ObjType.Infos.Table);
                // Table and View register AnsiNulls and QuotedIdentifier with no key, unlike
                // Function, Procedure and the triggers.
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.AnsiNulls, AnsiNulls);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);
                // TableOption<T> builds a strategy for one TableOptions value. T is bool for
                // VardecimalStorageFormat, LargeValueTypesOutOfRow and TableLockOnBulkLoad, and
                // int for TextInRow below.
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.HasVarDecimalStorageFormat, Converter.PropertyStrategies.TableOption<bool>(TableOptions.VardecimalStorageFormat));
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.LargeValueTypesOutOfRow, Converter.PropertyStrategies.TableOption<bool>(TableOptions.LargeValueTypesOutOfRow));
                // LockEscalation has its own Table.LockEscalation strategy instead of going
                // through TableOption.
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.LockEscalation, Table.LockEscalation);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.LockOnBulkLoad, Converter.PropertyStrategies.TableOption<bool>(TableOptions.TableLockOnBulkLoad));
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.PagesCount, StatsPagesCount);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.RowsCount, StatsRowsCount);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.StatsStream, StatsStream);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.TextInRowLimit, Converter.PropertyStrategies.TableOption<int>(TableOptions.TextInRow));

                var typePropSetter = generator.GetSetter(ObjType.Infos.Type);
                typePropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);
                // Type's Default and Rule are split by range. ExceptAzure.More9 uses DefaultMore9
                // and RuleMore9, while ExceptAzure.Only8 uses Default8 and Rule8. Each entry is
                // tied to its own condition, so listing More9 first chooses nothing by itself.
                typePropSetter.SetValue(conditions.ExceptAzure.More9, ObjProperty.Infos.Default, Converter.PropertyStrategies.Type.DefaultMore9);
                typePropSetter.SetValue(conditions.ExceptAzure.Only8, ObjProperty.Infos.Default, Converter.PropertyStrategies.Type.Default8);
                typePropSetter.SetValue(conditions.ExceptAzure.More9, ObjProperty.Infos.Rule, Converter.PropertyStrategies.Type.RuleMore9);
                typePropSetter.SetValue(conditions.ExceptAzure.Only8, ObjProperty.Infos.Rule, Converter.PropertyStrategies.Type.Rule8);

                var ViewPropSetter = generator.GetSetter(ObjType.Infos.View);
                ViewPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AnsiNulls, AnsiNulls);
                ViewPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);
                ViewPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier);

                var XmlSchemaCollectionPropSetter = generator.GetSetter(ObjType.Infos.XmlSchemaCollection);
                // XmlSchemaCollection and Aggregate below both register AuthorizationPrincipal
                // under ExceptAzure.More9, and Alter repeats both.
                XmlSchemaCollectionPropSetter.SetValue(conditions.ExceptAzure.More9, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);

                var AggregatePropSetter = generator.GetSetter(ObjType.Infos.Aggregate);
                AggregatePropSetter.SetValue(conditions.ExceptAzure.More9, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);

                var FederationDistributionPropSetter = generator.GetSetter(ObjType.Infos.FederationDistribution);
                // FederationDistribution is the only type given a SQLAzure condition. Its
                // BoundaryValues strategy starts at More11 in both Create and Alter.
                FederationDistributionPropSetter.SetValue(conditions.SQLAzure.More11, ObjProperty.Infos.BoundaryValues, Converter.PropertyStrategies.FederationDistribution.BoundaryValues);
            }
            #endregion
        }

        /// <summary>
        /// Alter reuses many Create strategies, but several conditions, keys and target types
        /// differ. Check both classes when changing a shared strategy.
        /// </summary>
        public static class Alter
        {
            #region Common
            /// <summary>
            /// Adds no action-wide Alter strategy.
            /// </summary>
            public static void FillCommon<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ValueStaticGenerator<TDvsr, int, SavingActionPreHandlingStrategy<ConvertContext>, TypedValueStaticSet<SavingActionPreHandlingStrategy<ConvertContext>>> generator) where TDvsr : Common.Interfaces.Divisor
            {
            }
            #endregion

            #region Types
            /// <summary>
            /// Constraint.Alter is registered on ObjType.Infos.Constraint, whereas Create registers
            /// Constraint.Create on Check and ForeignKey.
            /// </summary>
            public static void FillTypes<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, Common.Interfaces.Types.TypeInfo, SavingActionPreHandlingTypedStrategy<Interfaces.PropertyHolderContext, ConvertContext>> generator) where TDvsr : Common.Interfaces.Divisor
            {
                var alterConstraintSetter = generator.GetSetter(ObjType.Infos.Constraint);
                alterConstraintSetter.SetValue(conditions.All.More8, Constraint.Alter);

                var alterDDLTriggerSetter = generator.GetSetter(ObjType.Infos.DDLTrigger);
                // Same DDLTrigger split as in Create: key 64 gets DDLTrigger.CLR and key 128 gets
                // DDLTrigger.SQL, from All.More9.
                alterDDLTriggerSetter.SetValue(conditions.All.More9, DDLTrigger.CLR, 64);
                alterDDLTriggerSetter.SetValue(conditions.All.More9, DDLTrigger.SQL, 128);

                var alterDMLTrigger = generator.GetSetter(ObjType.Infos.DMLTrigger);
                // Same DMLTrigger layout as Create: one CLR entry for key 64, and key 128 split
                // into SQLOnly8 and SQLMore9.
                alterDMLTrigger.SetValue(conditions.All.More8, DMLTrigger.CLR, 64);
                alterDMLTrigger.SetValue(conditions.All.Only8, DMLTrigger.SQLOnly8, 128);
                alterDMLTrigger.SetValue(conditions.All.More9, DMLTrigger.SQLMore9, 128);

                var alterExtPropertySetter = generator.GetSetter(ObjType.Infos.ExtendedProperty);
                alterExtPropertySetter.SetValue(conditions.All.Only8, ExtendedProperty.Alter8);
                alterExtPropertySetter.SetValue(conditions.All.More9, ExtendedProperty.AlterMore9);

                var alterFileGroupSetter = generator.GetSetter(ObjType.Infos.FileGroup);
                // Create registers FileGroup.Create under keys 515 and 517, while the alter
                // strategy is registered once with no key.
                alterFileGroupSetter.SetValue(conditions.ExceptAzure.More8, FileGroup.Alter);

                var alterFullTextIndexSetter = generator.GetSetter(ObjType.Infos.FullTextIndex);
                // Both FullTextIndex entries use All here, while Create limits its Only8 entry to
                // ExceptAzure.
                alterFullTextIndexSetter.SetValue(conditions.All.Only8, FullTextIndex.Alter8);
                alterFullTextIndexSetter.SetValue(conditions.All.More9, FullTextIndex.AlterMore9);

                var alterFunctionSetter = generator.GetSetter(ObjType.Infos.Function);
                // Same 133 and 131 key pair with BodyObjectStrategy as in Create, for both
                // Function and Procedure below.
                alterFunctionSetter.SetValue(conditions.All.More8, BodyObjectStrategy, 133);
                alterFunctionSetter.SetValue(conditions.All.More8, BodyObjectStrategy, 131);

                var alterProcedureSetter = generator.GetSetter(ObjType.Infos.Procedure);
                alterProcedureSetter.SetValue(conditions.All.More8, BodyObjectStrategy, 131);
                alterProcedureSetter.SetValue(conditions.All.More8, BodyObjectStrategy, 133);

                var alterViewSetter = generator.GetSetter(ObjType.Infos.View);
                alterViewSetter.SetValue(conditions.All.More8, BodyObjectStrategy);
            }
            #endregion

            #region Properties
            /// <summary>
            /// Alter adds Name entries for Column, Constraint and Table. Assembly, FullTextCatalog,
            /// FullTextStopList, Role, Schema and User get property strategies only here. The
            /// remaining entries largely repeat Create.FillProperties with some ranges changed.
            /// </summary>
            public static void FillProperties<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Quest.Schema.Common.Interfaces.Types.TypeInfo, Common.Actions.Declarations.ActionConverter.Types.Common.IConvertPropertyMethodSetter<TDvsr, ConvertContext>> generator) where TDvsr : Common.Interfaces.Divisor
            {
                var AssemblyPropSetter = generator.GetSetter(ObjType.Infos.Assembly);
                AssemblyPropSetter.SetValue(conditions.All.More9, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);

                var AggregatePropSetter = generator.GetSetter(ObjType.Infos.Aggregate);
                AggregatePropSetter.SetValue(conditions.ExceptAzure.More9, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);

                var columnPropSetter = generator.GetSetter(ObjType.Infos.Column);
                columnPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.Default, Column.Default);
                // Column renames go through Column.Rename. Constraint and Table use the shared
                // Converter.PropertyStrategies.Rename.
                columnPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.Name, Column.Rename);
                columnPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.Rule, Column.Rule);

                var ConstraintPropSetter = generator.GetSetter(ObjType.Infos.Constraint);
                ConstraintPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.Name, Converter.PropertyStrategies.Rename);

                var DDLTriggerSetter = generator.GetSetter(ObjType.Infos.DDLTrigger);
                // DDLTrigger's AnsiNulls and QuotedIdentifier carry no key here. Create registers
                // them under key 128, and DMLTrigger below keeps key 128.
                DDLTriggerSetter.SetValue(conditions.All.More9, ObjProperty.Infos.AnsiNulls, AnsiNulls);
                DDLTriggerSetter.SetValue(conditions.All.More9, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier);

                var DMLTriggerSetter = generator.GetSetter(ObjType.Infos.DMLTrigger);
                DMLTriggerSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AnsiNulls, AnsiNulls, 128);
                DMLTriggerSetter.SetValue(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier, 128);

                var FullTextCatalogSetter = generator.GetSetter(ObjType.Infos.FullTextCatalog);
                FullTextCatalogSetter.SetValue(conditions.All.More9, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);

                var FullTextStopListSetter = generator.GetSetter(ObjType.Infos.FullTextStopList);
                // FullTextStopList is the only entry bound to a More10 condition.
                FullTextStopListSetter.SetValue(conditions.ExceptAzure.More10, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);

                var FunctionPropSetter = generator.GetSetter(ObjType.Infos.Function);
                // Function and Procedure get AuthorizationPrincipal from All.More9 here, versus
                // All.More8 in Create. Their AnsiNulls and QuotedIdentifier entries stay at
                // All.More8 under keys 133 and 131.
                FunctionPropSetter.SetValue(conditions.All.More9, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);
                FunctionPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AnsiNulls, AnsiNulls, 133);
                FunctionPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier, 133);
                FunctionPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AnsiNulls, AnsiNulls, 131);
                FunctionPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier, 131);

                var IndexPropSetter = generator.GetSetter(ObjType.Infos.Index);
                // Index property entries use All.Only8 here, whereas Create uses
                // ExceptAzure.Only8.
                IndexPropSetter.SetValue(conditions.All.Only8, ObjProperty.Infos.AllowPageLocks, IndexOption(IndexOptions.AllowPageLocks));
                IndexPropSetter.SetValue(conditions.All.Only8, ObjProperty.Infos.AllowRowLocks, IndexOption(IndexOptions.AllowRowLocks));
                IndexPropSetter.SetValue(conditions.All.Only8, ObjProperty.Infos.PagesCount, StatsPagesCount);
                IndexPropSetter.SetValue(conditions.All.Only8, ObjProperty.Infos.RowsCount, StatsRowsCount);
                IndexPropSetter.SetValue(conditions.All.Only8, ObjProperty.Infos.StatsStream, StatsStream);

                var KeyPropSetter = generator.GetSetter(ObjType.Infos.Key);
                // Key statistics use ExceptAzure.More8 here, whereas Create uses All.More8.
                KeyPropSetter.SetValue(conditions.ExceptAzure.More8, ObjProperty.Infos.PagesCount, StatsPagesCount);
                KeyPropSetter.SetValue(conditions.ExceptAzure.More8, ObjProperty.Infos.RowsCount, StatsRowsCount);
                KeyPropSetter.SetValue(conditions.ExceptAzure.More8, ObjProperty.Infos.StatsStream, StatsStream);

                var procPropSetter = generator.GetSetter(ObjType.Infos.Procedure);
                procPropSetter.SetValue(conditions.All.More9, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);
                procPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AnsiNulls, AnsiNulls, 131);
                procPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier, 131);
                procPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AnsiNulls, AnsiNulls, 133);
                procPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier, 133);

                var RolePropertySetter = generator.GetSetter(ObjType.Infos.Role);
                // Role's AuthorizationPrincipal starts at All.More8, while Schema's below starts
                // at All.More9.
                RolePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);

                var schemaPropertySetter = generator.GetSetter(ObjType.Infos.Schema);
                schemaPropertySetter.SetValue(conditions.All.More9, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);

                var synonymPropertySetter = generator.GetSetter(ObjType.Infos.Synonym);
                synonymPropertySetter.SetValue(conditions.All.More9, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);

                var TablePropertySetter = generator.GetSetter(ObjType.Infos.Table);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.AnsiNulls, AnsiNulls);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.HasVarDecimalStorageFormat, Converter.PropertyStrategies.TableOption<bool>(TableOptions.VardecimalStorageFormat));
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.LargeValueTypesOutOfRow, Converter.PropertyStrategies.TableOption<bool>(TableOptions.LargeValueTypesOutOfRow));
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.LockEscalation, Table.LockEscalation);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.LockOnBulkLoad, Converter.PropertyStrategies.TableOption<bool>(TableOptions.TableLockOnBulkLoad));
                // Table's Name entry is the only addition to the table list compared with Create.
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.Name, Converter.PropertyStrategies.Rename);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.PagesCount, StatsPagesCount);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.RowsCount, StatsRowsCount);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.StatsStream, StatsStream);
                TablePropertySetter.SetValue(conditions.All.More8, ObjProperty.Infos.TextInRowLimit, Converter.PropertyStrategies.TableOption<int>(TableOptions.TextInRow));

                var typePropSetter = generator.GetSetter(ObjType.Infos.Type);
                // Type's AuthorizationPrincipal starts at All.More9 here, versus All.More8 in
                // Create. The Default and Rule split by Only8 and More9 is the same in both.
                typePropSetter.SetValue(conditions.All.More9, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);
                typePropSetter.SetValue(conditions.ExceptAzure.More9, ObjProperty.Infos.Default, Converter.PropertyStrategies.Type.DefaultMore9);
                typePropSetter.SetValue(conditions.ExceptAzure.Only8, ObjProperty.Infos.Default, Converter.PropertyStrategies.Type.Default8);
                typePropSetter.SetValue(conditions.ExceptAzure.More9, ObjProperty.Infos.Rule, Converter.PropertyStrategies.Type.RuleMore9);
                typePropSetter.SetValue(conditions.ExceptAzure.Only8, ObjProperty.Infos.Rule, Converter.PropertyStrategies.Type.Rule8);

                var UserPropSetter = generator.GetSetter(ObjType.Infos.User);
                // User's Login property has one strategy, limited to ExceptAzure.Only8. It is
                // qualified with Converter.PropertyStrategies because TypeStrategies also has a
                // nested User class.
                UserPropSetter.SetValue(conditions.ExceptAzure.Only8, ObjProperty.Infos.Login, Converter.PropertyStrategies.User.AlterLogin8);

                var ViewPropSetter = generator.GetSetter(ObjType.Infos.View);
                ViewPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AnsiNulls, AnsiNulls);
                ViewPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);
                ViewPropSetter.SetValue(conditions.All.More8, ObjProperty.Infos.QuotedIdentifier, QuotedIdentifier);

                var XmlSchemaCollectionPropSetter = generator.GetSetter(ObjType.Infos.XmlSchemaCollection);
                XmlSchemaCollectionPropSetter.SetValue(conditions.ExceptAzure.More9, ObjProperty.Infos.AuthorizationPrincipal, AuthorizationPrincipal);

                var FederationDistributionPropSetter = generator.GetSetter(ObjType.Infos.FederationDistribution);
                // Same SQLAzure.More11 BoundaryValues entry as Create.FillProperties.
                FederationDistributionPropSetter.SetValue(conditions.SQLAzure.More11, ObjProperty.Infos.BoundaryValues, Converter.PropertyStrategies.FederationDistribution.BoundaryValues);
            }
            #endregion
        }

        /// <summary>
        /// Recompile, like Bind, registers only action-wide strategies through FillCommon.
        /// </summary>
        public static class Recompile
        {
            #region Common
            public static void FillCommon<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ValueStaticGenerator<TDvsr, int, SavingActionPreHandlingStrategy<ConvertContext>, TypedValueStaticSet<SavingActionPreHandlingStrategy<ConvertContext>>> generator) where TDvsr : Common.Interfaces.Divisor
            {
                // Follows the same two-range pattern as Bind.FillCommon. ExceptAzure.Only8
                // resolves to RecompileOnly8 and All.More9 to RecompileMore9, and a divisor in
                // neither range gets nothing here.
                generator.SetValue(conditions.ExceptAzure.Only8, Converter.StaticStrategies.RecompileOnly8);
                generator.SetValue(conditions.All.More9, RecompileMore9);
            }
            #endregion

            #region Types
            /// <summary>
            /// Adds no type-specific Recompile strategies.
            /// </summary>
            public static void FillTypes<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ISetGeneratorWithItemTypesFiller<TDvsr, Common.Interfaces.Types.TypeInfo, SavingActionPreHandlingTypedStrategy<Interfaces.PropertyHolderContext, ConvertContext>> generator) where TDvsr : Common.Interfaces.Divisor
            {
            }
            #endregion
            #region Properties
            /// <summary>
            /// Adds no property-specific Recompile strategies.
            /// </summary>
            public static void FillProperties<TDvsr>(Interfaces.Divisors.IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Quest.Schema.Common.Interfaces.Types.TypeInfo, Common.Actions.Declarations.ActionConverter.Types.Common.IConvertPropertyMethodSetter<TDvsr, ConvertContext>> generator) where TDvsr : Common.Interfaces.Divisor
            {
            }
            #endregion
        }
    }
}
