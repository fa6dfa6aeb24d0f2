/*
 * Names a ParamCode through INameProvider and adds lookups for its unit and for the name joined
 * with its unit.
 */
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Interfaces;

namespace Talrarel.KorDss.Common.Services
{
    public interface IParamCodeStringService : INameProvider<ParamCode>
    {
        string GetUnitName(ParamCode paramCode);
        string GetNameWithUnit(ParamCode paramCode);
    }
}
