/*
 * Default strategy for procedures: returns ActionBehaviours.None for any action, so no extra
 * behaviour is added.
 */
namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour.Exec.Types
{
    using Quest.Schema.Common.Interfaces.Actions;

    public static class ProcedureBehaviourStrategies
    {
        public static ActionBehaviours Default(ModelAction action)
        {
            return ActionBehaviours.None;
        }
    }
}
