namespace SpamBlazer
{
    /// <summary>
    /// The add-in's global objects, as the add-in project generates them; ThisAddIn sets itself here
    /// when it initialises.
    /// </summary>
    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        private static ThisAddIn _ThisAddIn;

        internal static ThisAddIn ThisAddIn
        {
            get { return _ThisAddIn; }
            set { _ThisAddIn = value; }
        }
    }
}
