namespace SimpleJsonImplementation
{
    /// <summary>
    /// Placeholder so that `using SimpleJsonImplementation;` (Match.cs) compiles; nothing in it
    /// is used.
    /// </summary>
    internal static class SimpleJsonNamespace
    {
    }
}
