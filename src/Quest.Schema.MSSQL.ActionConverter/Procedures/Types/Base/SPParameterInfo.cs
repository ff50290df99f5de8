using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Scripter;

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base
{
	public class SPParameterInfo<T> : SPParameterInfo
	{
		public SPParameterInfo(short index, SPParameterInfoDictionary dictionary, string name)
			: base(index, dictionary, name)
		{
		}
	}
}
