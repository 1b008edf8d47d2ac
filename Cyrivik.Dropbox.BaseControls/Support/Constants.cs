/*
 * Column name that GridProgressCellElement matches to draw progress bars.
 */
namespace Cyrivik.Dropbox.BaseControls.Support
{
    static class Constants
    {
        public static string _CONST_DEFAULT_PROGRESSBAR_COLUMN_FIELD_NAME = "ProgressPercentage";
    }
}
