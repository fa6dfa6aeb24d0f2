/*
 * Supplies a new GUID for each call through IGuidGenerator by delegating to Guid.NewGuid.
 */
using System;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services.Interfaces;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services
{
    public class GuidGenerator : IGuidGenerator
    {

        public Guid NewGuid()
        {
            return Guid.NewGuid();
        }
    }
}
