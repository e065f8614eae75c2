/*
 * Serializable span of gauge values from StartValue to EndValue, with its drawing color.
 */
using System;

namespace ClassList
{
    [Serializable]
    public struct GaugeRange
    {
        public float StartValue;
        public float EndValue;
        public System.Drawing.Color Color;
    }
}
