/// <summary>
/// UI sounds that UISceneManager.PlayAudio can play.
/// </summary>
public enum ESoundType
{
    ButtonClick,
}
