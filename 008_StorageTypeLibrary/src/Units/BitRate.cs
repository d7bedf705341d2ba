/*
 * Wraps a bits-per-second count and formats it in the largest unit it reaches. Each step divides
 * by 1024 with integer division, so fractions are dropped.
 */
using System;


namespace StorageTypeLibrary.Units
{
    public class BitRate
    {
        #region Public Constants
        /// <summary>
        /// The units are binary multiples: Mbps is 1,048,576 and Gbps is 1,073,741,824 bits per
        /// second.
        /// </summary>
        public const UInt64 KbS = 1024;
        public const UInt64 Mbps = 1024 * KbS;
        public const UInt64 Gbps = 1024 * Mbps;
#endregion

        #region Private Fields

        private UInt64 _BitsPerSecond;

        #endregion

        #region Public Constructor

        public BitRate(UInt64 bitsPerSecond)
        {
            _BitsPerSecond = bitsPerSecond;
        }

        #endregion

        #region Public Properties

        public UInt64 BitsPerSecond
        {
            get
            {
                return _BitsPerSecond;
            }
        }

        #endregion

        #region Public Method(s)

        
        public override string ToString()
        {
            UInt64 r = _BitsPerSecond;

            // Zero gets the bps text directly. Values from 1 to 1023 reach the final return, which
            // uses the same format.
            if (r == 0)
                return string.Format(Resources.Strings.UNITS_BITRATE_bps, r);
            else if (r >= KbS * KbS * KbS)
            {
                // For example, 3,000,000,000 becomes 2929687, then 2861, then 2, and that 2 is
                // formatted with the Gbs resource.
                r = (r / KbS) / KbS / KbS;
                return string.Format(Resources.Strings.UNITS_BITRATE_Gbs, r);
            }
            else if (r >= KbS * KbS)
            {
                r = (r / KbS) / KbS;
                return string.Format(Resources.Strings.UNITS_BITRATE_Mbs, r);
            }
            else if (r >= KbS)
            {
                r /= KbS;
                return string.Format(Resources.Strings.UNITS_BITRATE_Kbs, r);
            }
            return string.Format(Resources.Strings.UNITS_BITRATE_bps, r);
        }

        #endregion
    }
}
