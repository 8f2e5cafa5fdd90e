namespace Zenrilin.Windows.Forms.TextOutput
{
    /// <summary>
    /// Commands understood by a text output console.
    /// </summary>
    public enum TextOutputCommands
    {
        /// <summary>
        /// Appends the text as a new line.
        /// </summary>
        ToLine,

        /// <summary>
        /// Clears the console.
        /// </summary>
        Clear,

        /// <summary>
        /// Replaces the whole content with the text.
        /// </summary>
        ClearAndOutput
    }
}
