/*
 * Exposes only a listing of all stored handheld states.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Models;

namespace Talrarel.KorDss.Domain.Interfaces.Repositories
{
    public interface IHandheldStateRepository
    {
        IEnumerable<HandheldState> GetAll();
    }
}
