/*
 * Supplies the local and UTC current time, so a fixed clock can be substituted.
 */
using System;

namespace Talrarel.ElroLin.Communication.Services {
    public interface IDateTimeProvider {
        DateTime Now { get; }

        DateTime UtcNow { get; }
    }
}
