/// <summary>
/// State of a map node's button (ScenePos); no state is named yet.
/// </summary>
public enum ButtonStatus
{
}
