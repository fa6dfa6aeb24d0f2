/*
 * Supplies new Guid values through an interface that implementations can replace.
 */
using System;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services.Interfaces
{
    public interface IGuidGenerator
    {
        Guid NewGuid();
    }
}
