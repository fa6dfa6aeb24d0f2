/*
 * Carries no data beyond EventArgs, so handlers learn only that it was raised.
 */
using System;

namespace Talrarel.ElroLin
{
    public class DetachedEvent : EventArgs
    {
        #region Constructors
        public DetachedEvent()
        {
            
        }
        #endregion Constructors
    }
}
