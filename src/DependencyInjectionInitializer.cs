/*
 * Registers three callbacks for the MSSQL platform with the pre-initialization service from a
 * static constructor, and each one ignores its divisor and initializes behaviour selectors,
 * declaration selectors or procedure generators.
 */
using System;
using Quest.Schema.Common.Actions.Declarations.ActionConverter;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.MSSQL.ActionConverter.ActionBehaviour;
using Quest.Schema.MSSQL.Actions;
using Quest.Schema.MSSQL.ActionConverter.Declarations;
using Quest.Shared;

namespace Quest.Schema.MSSQL.ActionConverter
{
    public static class DependencyInjectionInitializer
    {
        static DependencyInjectionInitializer()
        {
            GlobalServices.Get<PreInitializationService>(ProviderPlatforms.MSSQL).Register(new Action<Divisor>[] {
                (divisor) => ActionBehaviour.Selectors.Initialize(),
                (divisor) => Declarations.Selectors.Initialize(),
                (divisor) => ProcedureGenerators.Generator.Initialize()
            });
        }

        /// <summary>
        /// The empty body exists so that calling it forces the static constructor to run.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
