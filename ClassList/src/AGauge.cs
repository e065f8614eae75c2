using System;
using System.Collections.Generic;
using System.Drawing;

namespace ClassList
{
    /// <summary>
    /// A text label of an advanced analog meter, placed in the meter's 340-unit reference space
    /// and drawn by its DrawGaugeLabels.
    /// </summary>
    [Serializable]
    public class AGaugeLabel
    {
        public string Text = "";
        public Point Position;
        public Color Color = Color.Black;
        public Font Font;
    }

    /// <summary>
    /// The labels of one advanced analog meter.
    /// </summary>
    [Serializable]
    public class AGaugeLabelCollection : List<AGaugeLabel>
    {
        public AGaugeLabelCollection(AdvancedAnalogMeter pOwner)
        {
        }
    }

    /// <summary>
    /// Value ranges of an advanced analog meter.
    /// </summary>
    [Serializable]
    public class AGaugeRangeCollection : List<GaugeRange>
    {
    }

    /// <summary>
    /// Event data for a meter value entering or leaving one of its ranges.
    /// </summary>
    public class ValueInRangeChangedEventArgs : EventArgs
    {
    }
}
