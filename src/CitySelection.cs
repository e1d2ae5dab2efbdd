/// <summary>
/// Draws a full-screen city-selection menu on every GUI pass using Unity's immediate-mode GUI. It
/// shows a background, a back button that loads scene 1, and a grid of eight city tiles in two rows
/// of four. Only the first three tiles react to clicks: tile 0 always does, while tiles 1 and 2
/// need their PlayerPrefs unlock value to be 1. A click stores the tile index in "currentTrack" and
/// starts an async load of scene 3. It also sets showLoading, so a spinning loading texture is
/// drawn over the menu on later passes.
/// </summary>
[System.Serializable]
public class CitySelection : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Display reads indices 0 through 7, so this array needs at least eight entries or OnGUI
    /// throws.
    /// </summary>
    public UnityEngine.Texture[] citiesTexture;
    public UnityEngine.Texture leftArrowTexture;
    public UnityEngine.Texture rightArrowTexture;
    public UnityEngine.Texture continueTexture;
    public UnityEngine.Texture backTexture;
    public UnityEngine.Texture backGroundTexture;
    public UnityEngine.Texture lockTexture;
    public UnityEngine.Texture loadingTexture;
    float bubbleEffect;
    bool ZoomIn;
    int trackIndex;
    /// <summary>
    /// A style with no background, so each button is an invisible hit area over the texture drawn
    /// just before it.
    /// </summary>
    UnityEngine.GUIStyle emptyStyle;
    bool showLoading;
    /// <summary>
    /// Spinner angle in degrees, raised by one per OnGUI call while loading, so spin speed follows
    /// how many GUI events fire.
    /// </summary>
    int rotatePin;

    public virtual void Awake()
    {
        // AudioListener.pause is global, so this clears a pause state that would otherwise carry
        // into this scene.
        UnityEngine.AudioListener.pause = false;
        // A stored value of 1 mutes this object's AudioSource, and the default of 0 leaves it
        // audible.
        if (UnityEngine.PlayerPrefs.GetInt("musicStatus", 0) == 1)
        {
            this.audio.mute = true;
        }
    }

    public virtual void Start()
    {
        this.rotatePin = 0;
        this.showLoading = false;
        this.ZoomIn = false;
        this.trackIndex = 0;
        this.bubbleEffect = 0;
        this.emptyStyle = new UnityEngine.GUIStyle();
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        this.Display();
    }

    public virtual void Display()
    {
        // Drawn first so every later texture lands on top of it.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), this.backGroundTexture);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width * 0.15f, UnityEngine.Screen.height * 0.13f), this.backTexture);
        // This button covers exactly the back texture drawn above it.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width * 0.15f, UnityEngine.Screen.height * 0.13f), string.Empty, this.emptyStyle))
        {
            this.showLoading = true;
            // The back button leaves "currentTrack" untouched.
            UnityEngine.Application.LoadLevelAsync(1);
        }
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.05f, UnityEngine.Screen.height * 0.2f, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.3f), this.citiesTexture[0]);
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.05f, UnityEngine.Screen.height * 0.2f, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.3f), string.Empty, this.emptyStyle))
        {
            this.showLoading = true;
            UnityEngine.Application.LoadLevelAsync(3);
            UnityEngine.PlayerPrefs.SetInt("currentTrack", 0);
        }
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.27f, UnityEngine.Screen.height * 0.2f, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.3f), this.citiesTexture[1]);
        // A value of 0 shows the lock, but the button below needs exactly 1. A stored 2 would
        // therefore show no lock and still ignore clicks.
        if (UnityEngine.PlayerPrefs.GetInt("Track1", 0) < 1)
        {
            // The lock is roughly centred on the tile, with an x of 0.27 + (0.2 − 0.08) / 2 = 0.33
            // of screen width.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.33f, UnityEngine.Screen.height * 0.27f, UnityEngine.Screen.width * 0.08f, UnityEngine.Screen.height * 0.15f), this.lockTexture);
        }
        // GUI.Button is evaluated first, so a click on a locked tile is still consumed and simply
        // does nothing.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.27f, UnityEngine.Screen.height * 0.2f, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.3f), string.Empty, this.emptyStyle) && UnityEngine.PlayerPrefs.GetInt("Track1", 0) == 1)
        {
            this.showLoading = true;
            UnityEngine.Application.LoadLevelAsync(3);
            UnityEngine.PlayerPrefs.SetInt("currentTrack", 1);
        }
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.49f, UnityEngine.Screen.height * 0.2f, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.3f), this.citiesTexture[2]);
        if (UnityEngine.PlayerPrefs.GetInt("Track2", 0) < 1)
        {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.55f, UnityEngine.Screen.height * 0.27f, UnityEngine.Screen.width * 0.08f, UnityEngine.Screen.height * 0.15f), this.lockTexture);
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.49f, UnityEngine.Screen.height * 0.2f, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.3f), string.Empty, this.emptyStyle) && UnityEngine.PlayerPrefs.GetInt("Track2", 0) == 1)
        {
            this.showLoading = true;
            UnityEngine.Application.LoadLevelAsync(3);
            UnityEngine.PlayerPrefs.SetInt("currentTrack", 2);
        }
        // Tiles 3 to 7 are only drawn and have no button.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.71f, UnityEngine.Screen.height * 0.2f, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.3f), this.citiesTexture[3]);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.05f, UnityEngine.Screen.height * 0.55f, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.3f), this.citiesTexture[4]);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.27f, UnityEngine.Screen.height * 0.55f, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.3f), this.citiesTexture[5]);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.49f, UnityEngine.Screen.height * 0.55f, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.3f), this.citiesTexture[6]);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.71f, UnityEngine.Screen.height * 0.55f, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.3f), this.citiesTexture[7]);
        // Nothing here resets showLoading, so the spinner stays until the scene changes.
        if (this.showLoading)
        {
            // RotateAroundPivot changes GUI.matrix for everything drawn after it, which is why the
            // spinner is drawn last.
            UnityEngine.GUIUtility.RotateAroundPivot(this.rotatePin++, new UnityEngine.Vector2(UnityEngine.Screen.width * 0.5f, UnityEngine.Screen.height * 0.5f));
            // The rect is a square 0.1 of screen width on each side, centred on the screen. At
            // 1920×1080 it is (864, 444, 192, 192), with its centre at (960, 540).
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width * 0.45f, (UnityEngine.Screen.height * 0.5f) - (UnityEngine.Screen.width * 0.05f), UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.width * 0.1f), this.loadingTexture);
        }
    }
}
