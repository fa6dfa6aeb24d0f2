/*
 * Supplies the polling interval as a TimeSpan.
 */
using System;

namespace Talrarel.ElroLin.Communication.Services {
    public interface IPollIntervalProvider {
        TimeSpan GetPollInterval();
    }
}
