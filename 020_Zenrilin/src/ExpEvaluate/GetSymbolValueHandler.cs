namespace Zenrilin.ExpEvaluate
{
    /// <summary>
    /// Returns the value of a symbol used in an expression, or null when the symbol is unknown.
    /// </summary>
    public delegate object GetSymbolValueHandler(string aSymbol);
}
