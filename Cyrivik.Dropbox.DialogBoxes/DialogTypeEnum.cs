namespace Cyrivik.Dropbox.DialogBoxes
{
    /// <summary>
    /// Enumerator class which hold Dialog Types
    /// </summary>
    public enum DialogTypeEnum
    {
        /// <summary>
        /// Information Dialog Type
        /// </summary>
        Information = 1,

        /// <summary>
        /// Warning Dialog Type
        /// </summary>
        Warning = 2,

        /// <summary>
        /// Error Dialog Type
        /// </summary>
        Error = 3,

        /// <summary>
        /// Question Dialog Type
        /// </summary>
        Question = 4,

        /// <summary>
        /// Input Dialog Type
        /// </summary>
        Input = 5
    }
}
