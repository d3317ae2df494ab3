/*
 * Maps an object index to the picture that explains it, for use as a details image. Single indices
 * are matched by their hexadecimal text, and whole blocks of indices share one picture. An index
 * that no case or range covers gets null.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EDS
{
    internal class clsEdsObjDetailsRetriever
    {
        public static Image DetailsImageFor(uint pObjIndex)
        {            
            // Produces uppercase hex with no prefix and no leading zeros, so 0x100A becomes "100A"
            // and matches the case labels below; labels containing letters must stay uppercase to
            // match.
            string sObjIndex = string.Format("{0:X}", pObjIndex);

            switch(sObjIndex)
            {
                case "1000":
                    return Properties.Resources._1000;

                case "1001":
                    return Properties.Resources._1001;

                case "1003":
                    return Properties.Resources._1003;

                case "1005":
                    return Properties.Resources._1005;

                case "1006":
                    return Properties.Resources._1006;

                case "1007":
                    return Properties.Resources._1007;

                case "1008":
                    return Properties.Resources._1008;

                case "1009":
                    return Properties.Resources._1009;

                case "100A":
                    return Properties.Resources._100A;

                case "100C":
                    return Properties.Resources._100C;

                case "100D":
                    return Properties.Resources._100D;

                case "1010":
                    return Properties.Resources._1010;

                case "1011":
                    return Properties.Resources._1011;

                case "1012":
                    return Properties.Resources._1012;

                case "1013":
                    return Properties.Resources._1013;

                case "1014":
                    return Properties.Resources._1014;

                case "1015":
                    return Properties.Resources._1015;

                case "1016":
                    return Properties.Resources._1016;

                case "1017":
                    return Properties.Resources._1017;

                case "1018":
                    return Properties.Resources._1018;

                default:
                    // Any index from 0x1200 to 0x127F without its own case shares one picture;
                    // every other miss breaks out to the range tests below.
                    if(pObjIndex >= 0x1200 && pObjIndex < (0x1200 + 128))
                    {
                        return Properties.Resources._1200;
                    }
                    break;
            }

            // Reached only when no case returned. Each block is half-open: 0x1280 to 0x13FF, then
            // 512 indices from each of 0x1400, 0x1600, 0x1800 and 0x1A00, so 0x1401 gets the
            // 0x1400 picture.
            if(pObjIndex >= 0x1280 && pObjIndex < 0x1400)
            {
                return Properties.Resources._1280;
            }
            else if(pObjIndex >= 0x1400 && pObjIndex < (0x1400 + 512))
            {
                return Properties.Resources._1400;
            }
            else if (pObjIndex >= 0x1600 && pObjIndex < (0x1600 + 512) )
            {
                return Properties.Resources._1600;
            }
            else if (pObjIndex >= 0x1800 && pObjIndex < (0x1800 + 512) )
            {
                return Properties.Resources._1800;
            }
            else if (pObjIndex >= 0x1A00 && pObjIndex < (0x1A00 + 512))
            {
                return Properties.Resources._1A00;
            }
            // Indices such as 0x1002 or 0x2000 fall through every test and have no picture.
            return null;

        }
    }
}
