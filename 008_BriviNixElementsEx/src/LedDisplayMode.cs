#region using required namespaces
using System;
#endregion

namespace BriviNix.ElementsEx
{
    /// <summary>
    /// An abstract base class for a LedLabel display style. 
    /// </summary>
    [Serializable]
    public abstract class LedDisplayMode
    {
        /// <summary>
        /// Hidden from the property grid because each concrete display style supplies a fixed name
        /// and it is not meant to be edited there.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public abstract string ModeName { get; }

        /// <summary>
        /// The frequency (in milliseconds) at which the display of the label will be updated.
        /// </summary>
        [System.ComponentModel.Description("The frequency (in milliseconds) at which the display of the label is updated")]
        public abstract int RefreshRate { get; }

        /// <summary>
        /// Call this method to get the text to display in the LedLabel.
        /// </summary>
        /// <param name="ledLabel">The control that is requesting the display text.</param>
        public abstract string DisplayText(LedLabel ledLabel);
    }
}
