/*
 * Holds one shared static string naming the progress percentage field.
 */
using Cyrivik.APICore.Objects;
using Cyrivik.Dropbox.CommonLibrary;

namespace Cyrivik.Dropbox.Support
{
    internal static class Constants
    {
        public static string _CONST_DEFAULT_PROGRESSBAR_COLUMN_FIELD_NAME = "ProgressPercentage";
    }
}
