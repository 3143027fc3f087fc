namespace Msg
{
    /// <summary>
    /// Placeholder so that `using Msg;` compiles; the importing files use nothing from it.
    /// </summary>
    internal static class MsgNamespace
    {
    }
}
