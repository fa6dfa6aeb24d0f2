/*
 * Maps a probe type to the parameter codes it reports, using one static table that is built once
 * and shared by every instance of the class. Each table entry pairs an array of probe types with
 * an array of codes, and GetParameters finds the group listing the requested type and hands back
 * that group's code array. Nothing in the class changes the table after it is built, and instances
 * hold no state of their own. Only probe types need to be unique across groups, while codes may
 * repeat between groups: 14 sits under both TalrarelStandardICCA and ProODO, and 10 and 9 under
 * both TalrarelPurgingODO600A and ProODO. For example, TalrarelPhycoplating600A falls in the
 * second group and gets its seven codes, and ProODO gets three.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Common.Services
{
    /// <summary>
    /// Answers which parameter codes a probe type reports, from a fixed table. Probe types missing
    /// from the table report none.
    /// </summary>
    public class ProbeParameterService
    {
        /// <summary>
        /// Keys are arrays, and arrays compare by reference, so a lookup by a newly built array
        /// never matches a key. GetParameters scans the keys instead. Keep each probe type in only
        /// one group: if a type sits in two groups, the list it gets depends on the order the keys
        /// are enumerated. Codes come back in the order written, and a code written twice comes
        /// back twice.
        /// </summary>
        private static readonly IDictionary<IEnumerable<ProbeType>, IEnumerable<ParamCode>> ProbeTypes_ParamCodes =
            new Dictionary<IEnumerable<ProbeType>, IEnumerable<ParamCode>>
                {
                    {
                        new[]
                            {
                                ProbeType.TalrarelPurgingAmmonium540A
                            }
                        ,
                        new[]
                            {
                                (ParamCode)68,
                                (ParamCode)67
                            }
                    },
                    {
                        new[]
                            {
                                ProbeType.TalrarelAlgae600A,
                                ProbeType.TalrarelPhycoplating600A
                            }
                        ,
                        new[]
                            {
                                (ParamCode)30,
                                (ParamCode)49,
                                (ParamCode)33,
                                (ParamCode)58,
                                (ParamCode)47,
                                (ParamCode)31,
                                (ParamCode)26
                            }
                    },
                    {
                        new[]
                            {
                                ProbeType.TalrarelStandardICCA
                            }
                        ,
                        new[]
                            {
                                (ParamCode)268435206,
                                (ParamCode)62,
                                (ParamCode)18,
                                (ParamCode)268435204,
                                (ParamCode)268435205,
                                (ParamCode)14,
                                (ParamCode)268435207,
                                (ParamCode)24,
                                (ParamCode)268435208,
                                (ParamCode)80,
                                (ParamCode)268435360,
                                (ParamCode)268435209,
                                (ParamCode)85,
                                (ParamCode)268435202,
                                (ParamCode)19,
                                (ParamCode)97,
                                (ParamCode)98,
                                (ParamCode)93
                            }
                    },
                    {
                        new[]
                            {
                                ProbeType.TalrarelPurgingCl530A
                            }
                        ,
                        new[]
                            {
                                (ParamCode)77,
                                (ParamCode)76
                            }
                    },
                    {
                        new[]
                            {
                                ProbeType.EXODepth500M,
                                ProbeType.EXODepth200M,
                                ProbeType.EXODepth100M,
                                ProbeType.EXODepth600M,
                                ProbeType.Exo1PortSonde,
                                ProbeType.Exo2PortSonde,
                                ProbeType.Exo3PortSonde
                            }
                        ,
                        new[]
                            {
                                (ParamCode)36,
                                (ParamCode)268435361,
                                (ParamCode)268435362,
                                (ParamCode)35,
                                (ParamCode)63,
                                (ParamCode)86
                            }
                    },
                    {
                        new[]
                            {
                                ProbeType.Exo1PortSondeMonitoring,
                                ProbeType.Exo2PortSondeMonitoring,
                                ProbeType.Exo3PortSondeMonitoring
                            }
                        ,
                        new[]
                            {
                                (ParamCode)41,
                                (ParamCode)42,
                                (ParamCode)40,
                                (ParamCode)43,
                                (ParamCode)82,
                                (ParamCode)81
                            }
                    },
                    {
                        new[]
                            {
                                ProbeType.ProDSSPurgingDeviceGPSMonitoring,
                                ProbeType.EXOODOHandheldMonitoring
                            }
                        ,
                        new[]
                            {
                                (ParamCode)60,
                                (ParamCode)61,
                                (ParamCode)89,
                                (ParamCode)268435373,
                                (ParamCode)16
                            }
                    },
                    {
                        new[]
                            {
                                ProbeType.TalrarelPurgingNitrate540A
                            }
                        ,
                        new[]
                            {
                                (ParamCode)74,
                                (ParamCode)73
                            }
                    },
                    {
                        new[]
                            {
                                ProbeType.TalrarelPurgingODO600A
                            }
                        ,
                        new[]
                            {
                                (ParamCode)65,
                                (ParamCode)79,
                                (ParamCode)10,
                                (ParamCode)9
                            }
                    },
                    {
                        new[]
                            {
                                ProbeType.TalrarelPh10AOrp10A
                            }
                        ,
                        new[]
                            {
                                (ParamCode)3,
                                (ParamCode)4,
                                (ParamCode)6,
                                (ParamCode)7
                            }
                    },
                    {
                        new[]
                            {
                                ProbeType.EXOSCATPortBig
                            }
                        ,
                        new[]
                            {
                                (ParamCode)21,
                                (ParamCode)95,
                                (ParamCode)23,
                                (ParamCode)22,
                                (ParamCode)268435369
                            }
                    },
                    {
                        new[]
                            {
                                ProbeType.ProxWiper
                            }
                        ,
                        new[]
                            {
                                (ParamCode)50,
                                (ParamCode)39
                            }
                    },
                    {
                        new[]
                            {
                                ProbeType.ExofDOMQuinine
                            }
                        ,
                        new[]
                            {
                                (ParamCode)268435203,
                                (ParamCode)55,
                                (ParamCode)45,
                                (ParamCode)46
                            }
                    },
                    {
                        new[]
                            {
                                ProbeType.ProODO
                            }
                        ,
                        new[]
                            {
                                (ParamCode)14,
                                (ParamCode)10,
                                (ParamCode)9
                            }
                    }
                };
        
        /// <summary>
        /// Returns the stored array itself, so all callers asking for the same group share one
        /// instance. Never returns null.
        /// </summary>
        public IEnumerable<ParamCode> GetParameters(ProbeType probeType)
        {
            // This is a linear scan over the groups, and the first key whose array contains the
            // type wins. A direct dictionary lookup cannot be used because of the array keys.
            IEnumerable<ProbeType> matchingProbe =
                ProbeTypes_ParamCodes.Keys.FirstOrDefault(x => x.Contains(probeType));
            // FirstOrDefault gives null when no key contains the type, and passing null to the
            // dictionary indexer would throw, so the check must come before the lookup. When a key
            // is found, the indexer does match, because matchingProbe is the very array instance
            // taken from Keys rather than a new one. For example, Exo2PortSonde is found in the
            // fifth group's key, and that key then returns the six-code array stored beside it.
            if (matchingProbe != null)
                return ProbeTypes_ParamCodes[matchingProbe];

            // Types in no group, such as Unknown and Empty, get a fresh empty list rather than
            // null.
            return new List<ParamCode>();
        }
    }
}
