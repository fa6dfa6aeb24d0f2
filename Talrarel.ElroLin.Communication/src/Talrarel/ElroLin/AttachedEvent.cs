/*
 * Carries no data beyond EventArgs, so handlers learn only that it was raised.
 */
using System;

namespace Talrarel.ElroLin
{
    public class AttachedEvent : EventArgs
    {
        #region Constructors
        public AttachedEvent()
        {
            
        }
        #endregion Constructors
    }
}
