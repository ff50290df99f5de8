/*
 * Keeps a single ProcedureSetGenerator for the version-interval and edition divisor, filled from
 * ProcedureDeclarations with Divisors.Conditions. Value builds it on first read under a lock, so
 * concurrent first reads fill it only once.
 */
namespace Quest.Schema.MSSQL.ActionConverter
{
    using System;
    using Quest.Schema.Common.Interfaces;
    using Quest.Schema.MSSQL.ActionConverter.Procedures.Types;
    using Quest.Schema.MSSQL.Interfaces;
    using Quest.Schema.MSSQL.Interfaces.Divisors;

    internal static class ProcedureGenerators
    {
        /// <summary>
        /// The one generator of the procedures the converter executes, made on first use.
        /// </summary>
        public static class Generator
        {
            private static readonly object ms_lock = new object();
            private static ProcedureSetGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>> ms_generator;

            public static ProcedureSetGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>> Value
            {
                get
                {
                    // Every read goes through Initialize, so Value never returns the generator
                    // before it has been filled.
                    Initialize();
                    return ms_generator;
                }
            }

            public static void Initialize()
            {
                lock (ms_lock)
                {
                    // Once set, ms_generator is never replaced, so later calls return at once,
                    // though each one still takes the lock.
                    if (ms_generator != null)
                        return;
                    var generator = new ProcedureSetGenerator<TwoPartDivisor<IntervalDivisor<Version>, ArrayDivisor<ServerEngineEditions>>>();
                    ProcedureDeclarations.Fill(Divisors.Conditions, generator);
                    // The field is assigned only after Fill returns, so no reader sees a
                    // half-filled generator. If Fill throws, the field stays null and the next
                    // call tries again.
                    ms_generator = generator;
                }
            }
        }
    }
}
