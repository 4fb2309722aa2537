/*
 * Declares an internal class IPSS that has only an empty constructor and no state.
 */
using System.Drawing.Imaging;

namespace LorveLio.C.Other.ANPR
{
    internal class IPSS
    {
        #region " Constructor "
        public IPSS()
        {

        }
        #endregion
    }
}
