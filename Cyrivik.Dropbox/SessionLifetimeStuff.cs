using Cyrivik.APICore;
using Cyrivik.Dropbox.Support;


namespace Cyrivik.Dropbox
{
    /// <summary>
    /// Static holder for values shared across the whole session; every form reads and writes the
    /// same fields, so a change made in one form is seen by all others.
    /// </summary>
    static internal class SessionLifetimeStuff
    {
        private static Cyrivik.APICore.Cyrivik m_APICore;
        private static WatchSetEntities m_CurrentWatchSet;

        private static string m_AllowedExtensionsPretty;
        private static long m_MaximumSpaceLimit;
        private static long m_CurrentSpaceUsed;


        /// <summary>Gets / Sets the Cyrivik API Core object</summary>
        /// <value>The Cyrivik API Core object</value>
        internal static Cyrivik.APICore.Cyrivik APICore
        {
            get { return m_APICore; }
            set	{ m_APICore	= value; }
        }

        /// <summary>Get/Set the <c>WatchSetEntities</c> object</summary>
        /// <value>The current list of watches for the Cyrivik drive</value>
        internal static WatchSetEntities CurrentWatchSet
        {
            // May be null until something assigns it; readers such as the watch manager check for
            // null before enumerating.
            get	{ return m_CurrentWatchSet;	}
            set	{ m_CurrentWatchSet	= value; }
        }

        internal static string AllowedExtensionsPretty
        {
            get { return m_AllowedExtensionsPretty; }
            set { m_AllowedExtensionsPretty = value; }
        }

        /// <summary>Gets / Sets the space limit of a single-space ("lite") session, in bytes</summary>
        internal static long MaximumSpaceLimit
        {
            get { return m_MaximumSpaceLimit; }
            set { m_MaximumSpaceLimit = value; }
        }

        /// <summary>Gets / Sets the space used in a single-space ("lite") session, in bytes</summary>
        internal static long CurrentSpaceUsed
        {
            get { return m_CurrentSpaceUsed; }
            set { m_CurrentSpaceUsed = value; }
        }

    }
}
