using Quest.Shared.Dictionary;

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base
{
    public sealed class ProcedureInfo : InfoBase<short, ProcedureInfo>
    {
        public ProcedureInfo(short index, ProcedureInfoDictionary dictionary, string name)
            : base(index, dictionary, name) { }
    }

    public sealed class SPParameterInfoDictionary : InfoDictionaryBase<short, SPParameterInfo>
    {
        public SPParameterInfoDictionary(string name)
            : base(name) { }
    }
}
