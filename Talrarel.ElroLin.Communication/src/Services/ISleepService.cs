/*
 * Pauses for a TimeSpan, so waits can be replaced.
 */
using System;

namespace Talrarel.ElroLin.Communication.Services {
    public interface ISleepService {
        void Sleep(TimeSpan timeSpan);
    }
}
