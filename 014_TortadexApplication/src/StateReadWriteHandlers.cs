namespace Tortadex.Application
{
    /// <summary>
    /// The container's state is being read.
    /// </summary>
    public delegate void OnStateReadHandler(StateReadWriteEventArgs e);

    /// <summary>
    /// The container's state is being written.
    /// </summary>
    public delegate void OnStateWriteHandler(StateReadWriteEventArgs e);
}
