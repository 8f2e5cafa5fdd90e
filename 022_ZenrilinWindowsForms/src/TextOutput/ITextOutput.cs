namespace Zenrilin.Windows.Forms.TextOutput
{
    /// <summary>
    /// A host of named text consoles.
    /// </summary>
    public interface ITextOutput
    {
        /// <summary>
        /// Returns the console of that name, creating it when it does not exist yet.
        /// </summary>
        ITextOutputConsole ForceNamedOutput(string aOutputName);

        void FocusOutput(string aOutputName, bool aFocusVisual);

        void FocusOutput(ITextOutputConsole aConsole, bool aFocusVisual);
    }
}
