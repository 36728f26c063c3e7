/*
 * Keeps four integer values, each with its own maximum, and raises PropertyChanged whenever any of
 * the eight changes so a bound view can refresh. Lowering a maximum below its current value pulls
 * that value down to the new maximum, which raises a second notification for the value right after
 * the one for the maximum. Value setters do not check against the maximum, and nothing bounds
 * values from below. The Update...FromExternal methods route through the same setters, so they
 * share this clamping and notification.
 */
using System.ComponentModel;

namespace GazeDataAnalyzer
{
    public class ToolkitViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Values start at 0 and are never forced to stay non-negative.
        /// </summary>
        private int _aoiXValue;
        private int _aoiYValue;
        private int _aoiWidthValue;
        private int _aoiHeightValue;

        /// <summary>
        /// Maxima start at 100, so a new instance reports each value as 0 within a 0 to 100 range
        /// until updated.
        /// </summary>
        private int _aoiXMaximum = 100;
        private int _aoiYMaximum = 100;

        private int _aoiWidthMaximum = 100;
        private int _aoiHeightMaximum = 100;

        public int AOI_XMaximum
        {
            get => _aoiXMaximum;
            set
            {
                // Setting the same maximum again does nothing: no event and no clamp check.
                if (_aoiXMaximum != value)
                {
                    _aoiXMaximum = value;
                    // The maximum is announced before any clamp, so listeners briefly see the new
                    // maximum while the value may still exceed it.
                    OnPropertyChanged(nameof(AOI_XMaximum));

                    // Adjust current value if it exceeds new max
                    if (_aoiXValue > _aoiXMaximum)
                        AOI_XValue = _aoiXMaximum;
                }
            }
        }

        public int AOI_XValue
        {
            get => _aoiXValue;
            set
            {
                // Equal assignments raise no event, and a value above its maximum is accepted
                // unchanged here, because only the maximum setters clamp.
                if (_aoiXValue != value)
                {
                    _aoiXValue = value;
                    OnPropertyChanged(nameof(AOI_XValue));
                }
            }
        }

        public int AOI_YMaximum
        {
            get => _aoiYMaximum;
            set
            {
                if (_aoiYMaximum != value)
                {
                    _aoiYMaximum = value;
                    OnPropertyChanged(nameof(AOI_YMaximum));

                    // Example: with AOI_YValue at 80, setting AOI_YMaximum to 50 raises
                    // AOI_YMaximum, then the setter assigns 50 and raises AOI_YValue.
                    if (_aoiYValue > _aoiYMaximum)
                        AOI_YValue = _aoiYMaximum;
                }
            }
        }

        public int AOI_YValue
        {
            get => _aoiYValue;
            set
            {
                if (_aoiYValue != value)
                {
                    _aoiYValue = value;
                    OnPropertyChanged(nameof(AOI_YValue));
                }
            }
        }

        public int AOI_WidthMaximum
        {
            get => _aoiWidthMaximum;
            set
            {
                if (_aoiWidthMaximum != value)
                {
                    _aoiWidthMaximum = value;
                    OnPropertyChanged(nameof(AOI_WidthMaximum));

                    if (_aoiWidthValue > _aoiWidthMaximum)
                        AOI_WidthValue = _aoiWidthMaximum;
                }
            }
        }

        public int AOI_WidthValue
        {
            get => _aoiWidthValue;
            set
            {
                if (_aoiWidthValue != value)
                {
                    _aoiWidthValue = value;
                    OnPropertyChanged(nameof(AOI_WidthValue));
                }
            }
        }

        public int AOI_HeightMaximum
        {
            get => _aoiHeightMaximum;
            set
            {
                if (_aoiHeightMaximum != value)
                {
                    _aoiHeightMaximum = value;
                    OnPropertyChanged(nameof(AOI_HeightMaximum));

                    if (_aoiHeightValue > _aoiHeightMaximum)
                        AOI_HeightValue = _aoiHeightMaximum;
                }
            }
        }

        public int AOI_HeightValue
        {
            get => _aoiHeightValue;
            set
            {
                if (_aoiHeightValue != value)
                {
                    _aoiHeightValue = value;
                    OnPropertyChanged(nameof(AOI_HeightValue));
                }
            }
        }

        /// <summary>
        /// Goes through the property rather than the field, so clamping and events behave exactly
        /// as a binding-driven change would.
        /// </summary>
        public void UpdateAOI_XMaximumFromExternal(int newMax)
        {
            AOI_XMaximum = newMax;
        }

        public void UpdateAOI_XValueFromExternal(int newValue)
        {
            AOI_XValue = newValue;
        }
        public void UpdateAOI_YMaximumFromExternal(int newMax)
        {
            AOI_YMaximum = newMax;
        }

        public void UpdateAOI_YValueFromExternal(int newValue)
        {
            AOI_YValue = newValue;
        }

        public void UpdateAOI_WidthMaximumFromExternal(int newMax)
        {
            AOI_WidthMaximum = newMax;
        }

        public void UpdateAOI_WidthValueFromExternal(int newValue)
        {
            AOI_WidthValue = newValue;
        }

        public void UpdateAOI_HeightMaximumFromExternal(int newMax)
        {
            AOI_HeightMaximum = newMax;
        }

        public void UpdateAOI_HeightValueFromExternal(int newValue)
        {
            AOI_HeightValue = newValue;
        }
        /// <summary>
        /// Null until something subscribes; the null-conditional call below makes raising with no
        /// listeners a no-op.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            // Each setter passes nameof of itself, so the reported name follows any rename of the
            // property.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
