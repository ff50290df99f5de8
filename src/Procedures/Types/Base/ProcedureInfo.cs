using Quest.Shared.Dictionary;

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base
{
    /// <summary>
    /// Index entry of a procedure, keyed by a short number within the ProcedureInfoDictionary
    /// passed to the constructor.
    /// </summary>
    public sealed class ProcedureInfo : InfoBase<short, ProcedureInfo>
    {
        public ProcedureInfo(short index, ProcedureInfoDictionary dictionary, string name)
            : base(index, dictionary, name) { }
    }

    /// <summary>
    /// Generic dictionary represents the parent collection of map information for Procedure instances.
    /// </summary>
    public sealed class ProcedureInfoDictionary : Shared.Dictionary.InfoDictionaryBase<short, ProcedureInfo>
    {
        #region Constructors
        /// <summary>
        /// Creates instance of <see cref="ProcedureInfoDictionary"></see>.
        /// </summary>
        /// <param name="name">Name of dictionary.</param>
        public ProcedureInfoDictionary(string name)
            : base(name) {  }
        #endregion
    }
}
