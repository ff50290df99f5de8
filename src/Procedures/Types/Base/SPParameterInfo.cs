/*
 * Gives each stored procedure parameter a short-indexed, named info. The generic subclass carries
 * the value type T, so ParameterList.AddParameter and the declaration setters can demand a value
 * of that type.
 */
using Quest.Shared.Dictionary;

namespace Quest.Schema.MSSQL.ActionConverter.Procedures.Types.Base
{
	public abstract class SPParameterInfo : InfoBase<short, SPParameterInfo>
	{
		protected SPParameterInfo(short index, InfoDictionaryBase<short, SPParameterInfo> dictionary, string name)
			: base(index, dictionary, name) { }
	}

	public class SPParameterInfo<T> : SPParameterInfo
	{
		public SPParameterInfo(short index, SPParameterInfoDictionary dictionary, string name)
			: base(index, dictionary, name)
		{
		}
	}

	public sealed class SPParameterInfoDictionary : InfoDictionaryBase<short, SPParameterInfo>
	{
		public SPParameterInfoDictionary(string name)
			: base(name) { }
	}
}
