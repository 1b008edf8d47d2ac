/*
 * A named list type for GridFileObject items, adding no behavior.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cyrivik.Dropbox.Support
{
    class GridFileObjects : List<GridFileObject>
    {
        /// <summary>
        /// Starts empty; filled through inherited List methods.
        /// </summary>
        public GridFileObjects() { }
    }
}
