/*
 * Starts an action and returns nothing the caller can wait on or join.
 */
using System;

namespace Talrarel.KorDss.Shell.Services
{
    public interface IThreadLauncher
    {
        void Start(Action action);
    }
}
