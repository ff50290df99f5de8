/*
 * Supplies behaviour strategies for Exec procedures. Combine wraps a fixed set of flags in a
 * ProcedureBehaviourStrategy that ignores the action it is given. TestTableOption instead reads
 * the arguments of the exec action itself.
 */
namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec
{
    using System.Linq;
    using Quest.Schema.Common.Interfaces.Actions;
    using Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types;
    using Quest.Schema.MSSQL.ActionConverter.Procedures.Enums;
    using Quest.Schema.MSSQL.Actions.ActionEdits;

    public abstract class BehaviourStrategies : BehaviourCommonStrategies
    {
        /// <summary>
        /// The class is abstract and its only constructor is private, so it is never instantiated
        /// or derived from outside; it only holds static strategies.
        /// </summary>
        private BehaviourStrategies()
        {}

        public static new ProcedureBehaviourStrategy Combine(ActionBehaviours behaviour)
        {
            return action => behaviour;
        }

        /// <summary>
        /// sp_tableoption: a retcode check, and out of the transaction where it sets the vardecimal storage format (that rebuilds the table).
        /// </summary>
        public static ActionBehaviours TestTableOption(ModelAction action)
        {
            // Runs the table-option value handling on VardecimalStorageFormat, with no list. An
            // exec action whose arguments include that exact printed value gets the
            // out-of-transaction flag as well as the retcode check.
            var vardecimal = Procedures.Strategies.Strategies.TableOptionHandling(TableOptions.VardecimalStorageFormat, null);
            if (((ExecActionEdit)action).Parameters.Any(parameter => parameter.Value == vardecimal))
                return ActionBehaviours.AddRetcodeCheck | ActionBehaviours.RunOutOfTransactionScope;
            return ActionBehaviours.AddRetcodeCheck;
        }
    }
}
