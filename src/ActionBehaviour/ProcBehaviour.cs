/*
 * Registers a set of SQL Server system stored procedures with a behaviour generator, giving each a
 * version condition and a ProcedureBehaviourStrategy. ProcBehaviour.Fill walks a fixed list and
 * handles each procedure in two steps. First it calls generator.AddCommonObject with a condition
 * taken from conditions.All and the procedure's Proc.Infos entry. Then it calls the nested class
 * of the same name, whose Fill asks that generator for a setter keyed by the same entry and stores
 * one strategy. Three strategy shapes appear: AddRetcodeCheck wrapped directly, a Combine of the
 * AddRetcodeCheck and RunOutOfTransactionScope flags, and TestTableOption for sp_tableoption
 * alone.
 */
using Quest.Schema.Common.Base;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.MSSQL.Actions;
using Quest.Schema.MSSQL.Interfaces.Divisors;
using Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec;
using Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types;

namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour
{
    /// <summary>
    /// Each nested class is public, named exactly like the Proc.Infos member it configures, and
    /// holds a single Fill that makes one SetValue call; the outer Fill reaches them by that name.
    /// </summary>
    internal static class ProcBehaviour
    {
        /// <summary>
        /// The generator is the only state this method changes: it receives one AddCommonObject per
        /// procedure, followed by one setter lookup and SetValue through the nested class. The same
        /// generator object is passed to every nested Fill, where it is typed through the
        /// ISetGeneratorFiller interface it implements. The TDvsr : Divisor constraint is carried
        /// into each nested call, so the setters are typed to the same divisor as the conditions.
        /// </summary>
        public static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ProcedureBehaviourSetGenerator<TDvsr> generator)
            where TDvsr : Divisor
        {
            // Only the More8, More9 and Only8To9 members of this object are read below, and each
            // is passed unchanged as the first argument of AddCommonObject.
            var versions = conditions.All;

            // Every pair below follows this shape: the Proc.Infos member given to AddCommonObject
            // is the same one the nested Fill passes to GetSetter. If the two drift apart, the
            // strategy is set for a different object than the one registered on this line.
            generator.AddCommonObject(versions.More8, Proc.Infos.sp_addapprole);
            sp_addapprole.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_addlogin);
            sp_addlogin.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_addrole);
            sp_addrole.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_addrolemember);
            sp_addrolemember.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_addtype);
            sp_addtype.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_adduser);
            sp_adduser.Fill(conditions, generator);

            // The bind and unbind procedures for defaults and rules all get the retcode-check
            // strategy alone in their nested classes, not the out-of-transaction combination.
            generator.AddCommonObject(versions.More8, Proc.Infos.sp_bindefault);
            sp_bindefault.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_bindrule);
            sp_bindrule.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_change_users_login);
            sp_change_users_login.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_dropapprole);
            sp_dropapprole.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_droplogin);
            sp_droplogin.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_droprole);
            sp_droprole.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_droprolemember);
            sp_droprolemember.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_droptype);
            sp_droptype.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_dropuser);
            sp_dropuser.Fill(conditions, generator);

            // Both full-text procedures are registered under More8 and receive the plain
            // AddRetcodeCheck strategy.
            generator.AddCommonObject(versions.More8, Proc.Infos.sp_fulltext_catalog);
            sp_fulltext_catalog.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_fulltext_table);
            sp_fulltext_table.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_indexoption);
            sp_indexoption.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_recompile);
            sp_recompile.Fill(conditions, generator);

            // sp_refreshsqlmodule is the only entry registered under More9 rather than More8; its
            // nested class still sets the same retcode-check strategy as sp_refreshview just
            // above.
            generator.AddCommonObject(versions.More9, Proc.Infos.sp_refreshsqlmodule);
            sp_refreshsqlmodule.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_refreshview);
            sp_refreshview.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_rename);
            sp_rename.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_settriggerorder);
            sp_settriggerorder.Fill(conditions, generator);

            // sp_tableoption is the one procedure in this list whose strategy is TestTableOption
            // instead of a retcode check.
            generator.AddCommonObject(versions.More8, Proc.Infos.sp_tableoption);
            sp_tableoption.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_unbindefault);
            sp_unbindefault.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_unbindrule);
            sp_unbindrule.Fill(conditions, generator);

            // The grant and revoke login procedures get the combined retcode-check and
            // out-of-transaction strategy, like the other login, user, role and application-role
            // procedures in this list.
            generator.AddCommonObject(versions.More8, Proc.Infos.sp_grantlogin);
            sp_grantlogin.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_revokelogin);
            sp_revokelogin.Fill(conditions, generator);

            // sp_addalias and sp_dropalias are the only entries under Only8To9, so changing their
            // availability means changing this condition, not their nested classes.
            generator.AddCommonObject(versions.Only8To9, Proc.Infos.sp_addalias);
            sp_addalias.Fill(conditions, generator);

            generator.AddCommonObject(versions.Only8To9, Proc.Infos.sp_dropalias);
            sp_dropalias.Fill(conditions, generator);

            // All three extended-property procedures get AddRetcodeCheck alone, without
            // RunOutOfTransactionScope.
            generator.AddCommonObject(versions.More8, Proc.Infos.sp_addextendedproperty);
            sp_addextendedproperty.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_updateextendedproperty);
            sp_updateextendedproperty.Fill(conditions, generator);

            generator.AddCommonObject(versions.More8, Proc.Infos.sp_dropextendedproperty);
            sp_dropextendedproperty.Fill(conditions, generator);
        }

        /// <summary>
        /// Sets the plain retcode-check strategy for sp_updateextendedproperty, matching its add
        /// and drop counterparts further down.
        /// </summary>
        public static class sp_updateextendedproperty
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_updateextendedproperty);
                // BehaviourStrategies.AddRetcodeCheck is passed straight to the
                // ProcedureBehaviourStrategy constructor; the flag-based Combine path used by the
                // login and role procedures is not involved.
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// Application-role removal uses the combined strategy, the same value its add counterpart
        /// sp_addapprole sets.
        /// </summary>
        public static class sp_dropapprole
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_dropapprole);
                // The two ActionBehaviours values are joined with a bitwise OR into one argument,
                // so Combine receives both flags at once; removing RunOutOfTransactionScope here
                // would leave only the retcode flag.
                setter.SetValue(BehaviourStrategies.Combine(
                                    ActionBehaviours.AddRetcodeCheck |
                                    ActionBehaviours.RunOutOfTransactionScope));
            }
        }

        /// <summary>
        /// Configures sp_dropalias, which Fill registers only under Only8To9; the strategy set here
        /// does not depend on that range.
        /// </summary>
        public static class sp_dropalias
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_dropalias);
                setter.SetValue(BehaviourStrategies.Combine(
                                    ActionBehaviours.AddRetcodeCheck |
                                    ActionBehaviours.RunOutOfTransactionScope));
            }
        }

        /// <summary>
        /// sp_addapprole gets AddRetcodeCheck together with RunOutOfTransactionScope through
        /// Combine.
        /// </summary>
        public static class sp_addapprole
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_addapprole);
                setter.SetValue(BehaviourStrategies.Combine(
                                    ActionBehaviours.AddRetcodeCheck |
                                    ActionBehaviours.RunOutOfTransactionScope));
            }
        }

        /// <summary>
        /// User creation uses the combined flags, and so does its counterpart sp_dropuser.
        /// </summary>
        public static class sp_adduser
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_adduser);
                setter.SetValue(BehaviourStrategies.Combine(
                                    ActionBehaviours.AddRetcodeCheck |
                                    ActionBehaviours.RunOutOfTransactionScope));
            }
        }

        /// <summary>
        /// Type creation only gets the retcode check; unlike users and roles, it is not combined
        /// with RunOutOfTransactionScope.
        /// </summary>
        public static class sp_addtype
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_addtype);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// This is the only nested class that passes TestTableOption; every other class here uses
        /// AddRetcodeCheck, alone or combined.
        /// </summary>
        public static class sp_tableoption
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_tableoption);
                // The TestTableOption member of BehaviourStrategies is wrapped in a new
                // ProcedureBehaviourStrategy in the same way the retcode-only procedures wrap
                // theirs.
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.TestTableOption));
            }
        }

        /// <summary>
        /// Full-text table setup uses the plain retcode-check strategy, the same value
        /// sp_fulltext_catalog receives.
        /// </summary>
        public static class sp_fulltext_table
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_fulltext_table);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// Binding a default gets the retcode check alone, and so do sp_unbindefault and both rule
        /// binders.
        /// </summary>
        public static class sp_bindefault
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_bindefault);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// sp_grantlogin uses the combined strategy, matching sp_revokelogin.
        /// </summary>
        public static class sp_grantlogin
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_grantlogin);
                setter.SetValue(BehaviourStrategies.Combine(
                                    ActionBehaviours.AddRetcodeCheck |
                                    ActionBehaviours.RunOutOfTransactionScope));
            }
        }

        /// <summary>
        /// The catalog procedure is given the single AddRetcodeCheck strategy without any
        /// ActionBehaviours flags.
        /// </summary>
        public static class sp_fulltext_catalog
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_fulltext_catalog);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// Login creation uses Combine with both flags, the same as sp_droplogin and
        /// sp_change_users_login.
        /// </summary>
        public static class sp_addlogin
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_addlogin);
                setter.SetValue(BehaviourStrategies.Combine(
                                    ActionBehaviours.AddRetcodeCheck |
                                    ActionBehaviours.RunOutOfTransactionScope));
            }
        }

        /// <summary>
        /// Unbinding a rule mirrors sp_bindrule: plain AddRetcodeCheck.
        /// </summary>
        public static class sp_unbindrule
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_unbindrule);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// sp_addalias is set up exactly like sp_dropalias, with both flags combined; Fill
        /// registers both under Only8To9.
        /// </summary>
        public static class sp_addalias
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_addalias);
                setter.SetValue(BehaviourStrategies.Combine(
                                    ActionBehaviours.AddRetcodeCheck |
                                    ActionBehaviours.RunOutOfTransactionScope));
            }
        }

        /// <summary>
        /// sp_unbindefault takes the same retcode-only strategy as sp_bindefault.
        /// </summary>
        public static class sp_unbindefault
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_unbindefault);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// Index options get the retcode check only, while the related sp_tableoption uses
        /// TestTableOption instead.
        /// </summary>
        public static class sp_indexoption
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_indexoption);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// Role creation is one of the procedures that combine AddRetcodeCheck with
        /// RunOutOfTransactionScope.
        /// </summary>
        public static class sp_addrole
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_addrole);
                setter.SetValue(BehaviourStrategies.Combine(
                                    ActionBehaviours.AddRetcodeCheck |
                                    ActionBehaviours.RunOutOfTransactionScope));
            }
        }

        /// <summary>
        /// sp_change_users_login is grouped with the login procedures and gets the same two
        /// combined flags.
        /// </summary>
        public static class sp_change_users_login
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_change_users_login);
                setter.SetValue(BehaviourStrategies.Combine(
                                    ActionBehaviours.AddRetcodeCheck |
                                    ActionBehaviours.RunOutOfTransactionScope));
            }
        }

        /// <summary>
        /// sp_bindrule receives the direct retcode-check strategy.
        /// </summary>
        public static class sp_bindrule
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_bindrule);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// Role membership removal uses the combined flags, the same as sp_addrolemember.
        /// </summary>
        public static class sp_droprolemember
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_droprolemember);
                // The same two flags as the other combined cases are ORed here; the line wrapping
                // differs but the value passed to Combine is the same.
                setter.SetValue(
                    BehaviourStrategies.Combine(ActionBehaviours.AddRetcodeCheck |
                            ActionBehaviours.RunOutOfTransactionScope));
            }
        }

        /// <summary>
        /// Adding a role member takes the combined AddRetcodeCheck and RunOutOfTransactionScope
        /// strategy.
        /// </summary>
        public static class sp_addrolemember
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_addrolemember);
                setter.SetValue(
                    BehaviourStrategies.Combine(ActionBehaviours.AddRetcodeCheck |
                            ActionBehaviours.RunOutOfTransactionScope));
            }
        }

        /// <summary>
        /// sp_rename is registered under More8 and given only the retcode check.
        /// </summary>
        public static class sp_rename
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_rename);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// Dropping a user combines both flags, mirroring sp_adduser.
        /// </summary>
        public static class sp_dropuser
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_dropuser);
                setter.SetValue(
                    BehaviourStrategies.Combine(ActionBehaviours.AddRetcodeCheck |
                            ActionBehaviours.RunOutOfTransactionScope));
            }
        }

        /// <summary>
        /// sp_droptype mirrors sp_addtype with a plain retcode check.
        /// </summary>
        public static class sp_droptype
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_droptype);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// View refresh uses AddRetcodeCheck alone; sp_refreshsqlmodule gets the same value
        /// although Fill registers it under a different condition.
        /// </summary>
        public static class sp_refreshview
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_refreshview);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// sp_recompile receives the single retcode-check strategy.
        /// </summary>
        public static class sp_recompile
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_recompile);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// Adding an extended property uses the plain retcode check, matching the update and drop
        /// variants.
        /// </summary>
        public static class sp_addextendedproperty
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_addextendedproperty);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// Trigger ordering gets AddRetcodeCheck wrapped directly, without any flags.
        /// </summary>
        public static class sp_settriggerorder
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_settriggerorder);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// sp_dropextendedproperty completes the extended-property trio with the same retcode-only
        /// strategy.
        /// </summary>
        public static class sp_dropextendedproperty
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_dropextendedproperty);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// sp_revokelogin sets the combined flags, matching sp_grantlogin.
        /// </summary>
        public static class sp_revokelogin
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_revokelogin);
                setter.SetValue(BehaviourStrategies.Combine(
                                    ActionBehaviours.AddRetcodeCheck |
                                    ActionBehaviours.RunOutOfTransactionScope));
            }
        }

        /// <summary>
        /// Configures the only procedure that Fill registers under More9; the strategy itself is
        /// the ordinary retcode check.
        /// </summary>
        public static class sp_refreshsqlmodule
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_refreshsqlmodule);
                setter.SetValue(new ProcedureBehaviourStrategy(
                                    BehaviourStrategies.AddRetcodeCheck));
            }
        }

        /// <summary>
        /// Dropping a role uses Combine with both flags, the same value sp_addrole sets.
        /// </summary>
        public static class sp_droprole
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_droprole);
                setter.SetValue(
                    BehaviourStrategies.Combine(ActionBehaviours.AddRetcodeCheck |
                            ActionBehaviours.RunOutOfTransactionScope));
            }
        }

        /// <summary>
        /// sp_droplogin is the last procedure handled here and gets the combined AddRetcodeCheck
        /// and RunOutOfTransactionScope strategy, like sp_addlogin.
        /// </summary>
        public static class sp_droplogin
        {
            internal static void Fill<TDvsr>(IDivisorConditions<TDvsr> conditions, ISetGeneratorFiller<Procedures.Types.Base.ProcedureInfo, ISetter<TDvsr, ProcedureBehaviourStrategy>> generator)
                where TDvsr : Divisor
            {
                var setter = generator.GetSetter(Proc.Infos.sp_droplogin);
                setter.SetValue(
                    BehaviourStrategies.Combine(ActionBehaviours.AddRetcodeCheck |
                            ActionBehaviours.RunOutOfTransactionScope));
            }
        }
    }
}
