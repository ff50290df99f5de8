namespace Quest.Schema.MSSQL.ActionConverter.ActionBehaviour
{
    using System;
    using Quest.Schema.Common.Interfaces.Actions;

    /// <summary>
    /// What an action needs where it runs.
    /// </summary>
    [Flags]
    public enum ActionBehaviours
    {
        /// <summary>
        /// Powers of two, so behaviours combine with |; None adds nothing extra.
        /// </summary>
        None = 0,
        RunOutOfTransactionScope = 1,
        AddErrorCheck = 2,
        AddRetcodeCheck = 4,
        OneForBranch = 8
    }

    public delegate ActionBehaviours ActionBehaviourStrategy(ModelAction action);
}
