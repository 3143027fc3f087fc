/// <summary>
/// Runes a player may carry into a match; no rune is defined yet, so rune lists stay empty.
/// </summary>
public enum ERune
{
}
