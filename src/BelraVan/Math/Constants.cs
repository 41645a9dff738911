/*
 * Angle constant: one full turn in radians.
 */
using System;

namespace BelraVan.Math
{
    public static class Constants
    {
        public const double PIx2 = System.Math.PI * 2;
    }
}
