namespace ElteRio.LinkedPOS.DbContext
{
    internal static class CConstants
    {
        /// <summary>
        /// Initial capacity of a command builder, as CCmdBldr takes by default.
        /// </summary>
        internal const int DefaultCmdBldrCapacity = 255;

        internal static class Languages
        {
            /// <summary>
            /// Language code of the English texts, as LSTLanguageText stores it.
            /// </summary>
            internal const string English = "EN";
        }
    }
}
