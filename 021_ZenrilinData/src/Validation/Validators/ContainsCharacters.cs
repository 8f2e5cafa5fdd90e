namespace Zenrilin.Data.Validation.Validators
{
    /// <summary>
    /// Controls the meaning of <see cref="ContainsValidator"/> constraint. For example <c>Validator.ContainsValidator (@"$%@!", "at least one character required", ContainsCharacters.Any)</c>
    /// checks if string contains at least one of the following characters: <c>'$', '%', '@', '!'</c>.
    /// </summary>
    public enum ContainsCharacters
    {
        /// <summary>
        /// At least one character in the set must be present.
        /// </summary>
        Any,
        /// <summary>
        /// All the characters in the set must be present.
        /// </summary>
        All
    }
}
