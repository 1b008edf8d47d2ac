namespace Cyrivik.Dropbox
{
    /// <summary>
    /// Static holder for the signed-in user, filled by LoginForm from the sign-in result and read
    /// by the main window (tree access and the status bar). A new sign-in overwrites every value.
    /// </summary>
    static internal class UserStuff
    {
        private static bool m_IsGuest;
        private static bool m_HasPersonalSpace;
        private static string m_FirstName;
        private static string m_LastName;
        private static string m_UserName;
        private static string m_TimeZone;


        /// <summary>Gets / Sets whether the user is a guest</summary>
        /// <value>True for a guest, who sees only the shared space</value>
        internal static bool IsGuest
        {
            get { return m_IsGuest; }
            set { m_IsGuest = value; }
        }

        /// <summary>Gets / Sets whether the user has a personal space</summary>
        /// <value>False hides "My Space"</value>
        internal static bool HasPersonalSpace
        {
            get { return m_HasPersonalSpace; }
            set { m_HasPersonalSpace = value; }
        }

        internal static string FirstName
        {
            get { return m_FirstName; }
            set { m_FirstName = value; }
        }

        internal static string LastName
        {
            get { return m_LastName; }
            set { m_LastName = value; }
        }

        /// <summary>Gets / Sets the sign-in name of the user</summary>
        internal static string UserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }

        internal static string TimeZone
        {
            get { return m_TimeZone; }
            set { m_TimeZone = value; }
        }
    }
}
