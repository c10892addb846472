/*
 * Holds an ordered, growable list of Image objects, inheriting all behavior from List<Image>.
 */
using System.Collections.Generic;
using System.Drawing;

namespace CoolPrintPreview
{
    internal class PageImageList : List<Image>
    {
        #region Constructors

        /// <summary>
        /// Starts empty, with default capacity.
        /// </summary>
        public PageImageList()
            : base()
        {
        }

        #endregion
    }
}
