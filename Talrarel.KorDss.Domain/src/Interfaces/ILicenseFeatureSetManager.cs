/*
 * Tracks the licensed feature set. It can refresh the set, try to save new license key text using
 * a separator character, and signal changes through a settable delegate property.
 */
using System;
using Talrarel.KorDss.Common.Enums;

namespace Talrarel.KorDss.Domain.Interfaces
{
    /// <summary>
    /// Callback for feature set change event
    /// </summary>
    public delegate void CurrentFeatureSetTypeChangedEvent();

    public interface ILicenseFeatureSetManager
    {
        FeatureSetType CurrentFeatureSetType { get; }
        Boolean RefreshLicensedFeatureSet();
        bool TrySaveNewLicenseKey(string newLicenseKeyText, char separationCharacter, out string message);

        /// <summary>
        /// A plain delegate property rather than an event, so assigning it replaces any handler
        /// already set.
        /// </summary>
        CurrentFeatureSetTypeChangedEvent CurrentFeatureSetTypeChangedEventHandler { get; set; }
    }
}
