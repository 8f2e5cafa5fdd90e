namespace Zenrilin.Windows.Forms.TextOutput
{
    /// <summary>
    /// One named text console of an ITextOutput.
    /// </summary>
    public interface ITextOutputConsole
    {
        string Name { get; }

        void DoCommand(TextOutputCommands aCommand, string aText);

        void DoCommandLine(string aText);

        void DoCommandClear();
    }
}
