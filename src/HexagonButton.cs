/*
 * Drives one level tile in a hexagon level-select menu. Start caches the shared colours from the
 * parent's ColorPickerForGlow and hides the glow and the enlarged hex, and the first Update tints
 * the tile by level state. Select opens the tile only when the previous level is completed or it
 * is the tutorial, then marks it current and deselects its siblings. Each frame, Update then
 * animates the enlarged hex, the glow and font alpha and two menu roots toward the selected or
 * idle look until they settle. PlayLevel stores the level name and starts the fade that loads it.
 */
using UnityEngine;

public class HexagonButton : MonoBehaviour
{
    /// <summary>
    /// Used both as the dictionary key for the caption shown by Select and as the scene name handed
    /// to the loader by PlayLevel.
    /// </summary>
    public string level;
    public GameObject glow;
    public TextMesh line1;
    public float changeValue = .02f;
    public MeshRenderer[] renderers;
    public MeshRenderer[] fontsRenderers;

    public bool isTutorial;
    public int previousLevel;
    public int thisLevel;
    private Head head;

    public Transform biggerHex;
    public MeshRenderer shadowRenderer;

    private bool _selected = false;
    private bool _first = true;

    private ColorPickerForGlow _colorPickerForGlow;
    private Color color;
    private Color fontColor;
    private Color _shadowColor;

    private MenuSoundPlayer _menuSoundPlayer;
    private bool _fadeShadow;

    /// <summary>
    /// True while this tile's animation should run; Update does work only while it is set, and
    /// clears it once the deselect fade has fully settled.
    /// </summary>
    private bool currentHex;

    public HexagonButton[] otherButtons;
    public Texture2D buttonTexture;

    /// <summary>
    /// Renderers whose material uses this shader are tinted through _TintColor, all others through
    /// _Color.
    /// </summary>
    private Shader glowShader;
    private GameObject[] miniHexRoots;

    public bool IsSelected
    {
        get { return _selected; }
    }

    private void Start()
    {
        glowShader = Shader.Find("Particles/Additive");
        miniHexRoots = new GameObject[2];
        miniHexRoots[0] = GameObject.Find("menuAnim");
        miniHexRoots[1] = GameObject.Find("Menu Plane");
        glow.SetActiveRecursively(false);
        _colorPickerForGlow = this.transform.parent.GetComponent<ColorPickerForGlow>();
        color = _colorPickerForGlow.glowColor;
        _shadowColor = shadowRenderer.material.color;
        fontColor = _colorPickerForGlow.fontColor;
        // Glow and shadow start fully transparent, so the first selection fades them in from zero.
        color.a = 0;
        _shadowColor.a = color.a;
        shadowRenderer.material.color = _shadowColor;

        _menuSoundPlayer = transform.parent.GetComponent<MenuSoundPlayer>();

        biggerHex.localScale = Vector3.zero;
        if (biggerHex.gameObject.active)
        {
            biggerHex.gameObject.SetActiveRecursively(false);
        }
        head = Head.instance;

    }

    private void Update()
    {
        // Level colours are applied once, on the first frame, after Start has cached head and the
        // colour picker.
        if (_first)
        {
            SetColor();
            _first = false;
        }

        if (currentHex)
        {
            if (_selected)
            {
                if (!glow.active)
                {
                    glow.SetActiveRecursively(true);
                }

                if (!biggerHex.gameObject.active)
                {
                    biggerHex.gameObject.SetActiveRecursively(true);
                }

                // Grows toward half scale, and each frame covers Time.deltaTime * 7 of the
                // remaining gap. At 60 fps that is about 0.117, so from zero the scale reaches
                // roughly 0.058 on the first frame and alpha, at twice the scale, about 0.117.
                if (biggerHex.localScale != Vector3.one * .5f || color.a < 1)
                {
                    var scale = Vector3.Lerp(biggerHex.localScale, Vector3.one * .5f, Time.deltaTime * 7);
                    biggerHex.localScale = scale;
                    var miniScale = Vector3.Lerp(miniHexRoots[0].transform.localScale, new Vector3(.4f, .4f, .4f), Time.deltaTime * 4);
                    foreach (var minihex in miniHexRoots)
                        minihex.transform.localScale = miniScale;
                    // Alpha is twice the scale, so it reaches 1 when the hex reaches its 0.5
                    // target, and it is clamped at 1.
                    color.a = biggerHex.localScale.x * 2;
                    if (color.a >= 1)
                    {
                        color.a = 1f;
                    }
                    fontColor.a = color.a;
                    foreach (var renderer in renderers)
                    {
                        if (renderer.material.shader != glowShader)
                            renderer.material.SetColor("_Color", color);
                        else
                            renderer.material.SetColor("_TintColor", color);
                    }

                    foreach (var fontRenderer in fontsRenderers)
                    {
                        fontRenderer.material.SetColor("_Color", fontColor);
                    }

                    // The shadow follows the glow alpha only after SetFadeShadow, and stops
                    // following once alpha reaches 1.
                    if (_fadeShadow)
                    {
                        _shadowColor.a = color.a;
                        shadowRenderer.material.color = _shadowColor;
                        if (color.a >= 1)
                        {
                            _fadeShadow = false;
                        }
                    }
                }
            }
            else
            {
                // Shrinks back to zero while the menu roots return to full scale. Here alpha
                // tracks the scale itself, so from a scale of 0.5 it drops to about 0.44 on the
                // first frame at 60 fps.
                if (biggerHex.localScale != Vector3.zero || color.a > 0)
                {
                    var scale = Vector3.Lerp(biggerHex.localScale, Vector3.zero, Time.deltaTime * 7);
                    biggerHex.localScale = scale;
                    var miniScale = Vector3.Lerp(miniHexRoots[0].transform.localScale, Vector3.one, Time.deltaTime * 4);

                    foreach (var minihex in miniHexRoots)
                        minihex.transform.localScale = miniScale;
                    color.a = biggerHex.localScale.x;
                    if (biggerHex.localScale == Vector3.zero)
                    {
                        color.a = 0f;
                    }
                    fontColor.a = color.a;
                    foreach (var renderer in renderers)
                    {
                        if (renderer.material.shader != glowShader)
                            renderer.material.SetColor("_Color", color);
                        else
                            renderer.material.SetColor("_TintColor", color);
                    }

                    foreach (var fontRenderer in fontsRenderers)
                    {
                        fontRenderer.material.SetColor("_Color", fontColor);
                    }

                    if (_fadeShadow)
                    {
                        _shadowColor.a = color.a;
                        shadowRenderer.material.color = _shadowColor;
                        if (color.a <= 0)
                        {
                            _fadeShadow = false;
                        }
                    }
                }
                else
                {
                    // Once fully shrunk and transparent, the glow is hidden and animation stops
                    // until the next Select.
                    glow.SetActiveRecursively(false);
                    currentHex = false;
                }
            }
        }
    }

    /// <summary>
    /// The tutorial tile is always playable; any other tile needs previousLevel marked completed.
    /// </summary>
    private bool CanIPlay()
    {
        if (isTutorial)
        {
            return true;
        }

        return head.completedLevel.IsLevelCompleted(previousLevel);
    }

    /// <summary>
    /// Returns the selection state; a locked tile plays the unavailable sound and returns whatever
    /// _selected already held.
    /// </summary>
    public bool Select()
    {
        if (CanIPlay())
        {
            line1.text = Dict.GetFromDictionary(level).ToUpper();
            _menuSoundPlayer.Play();
            _selected = true;
            currentHex = true;
            renderers[0].material.mainTexture = buttonTexture;
            // Sibling tiles are deselected, so a tile selected before shrinks back.
            foreach (var otherButton in otherButtons)
            {
                otherButton.UnSelect();
            }
        }
        else
        {
            _menuSoundPlayer.UnavailablePlay();
        }
        return _selected;
    }

    /// <summary>
    /// Unlike UnSelect, this also clears currentHex, so Update does not run the shrink animation
    /// for this tile.
    /// </summary>
    public void uncurrent()
    {
        currentHex = false;
        UnSelect();
    }

    /// <summary>
    /// Leaves currentHex set, so Update keeps running the shrink branch until the tile settles.
    /// </summary>
    public void UnSelect()
    {
        _selected = false;
        _menuSoundPlayer.PlayFadeOut();
    }

    public void PlayLevel()
    {
        _menuSoundPlayer.Play();
        LevelToLoadContainer.instance.level = level;
        StartCoroutine(MADwhiteFade.Instance.loadWithFadeIn());
    }

    /// <summary>
    /// Picks colour and texture from the picker by state. The tutorial checks level 0 for
    /// completion, while other tiles count as passed, open or locked depending on thisLevel and
    /// previousLevel.
    /// </summary>
    private void SetColor()
    {
        if (isTutorial)
        {
            if (head.completedLevel.IsLevelCompleted(0))
            {
                SetColor(_colorPickerForGlow.passedLevelColor);
                SetTexture(_colorPickerForGlow.passsedLevelTexture);
            }
            else
            {
                SetColor(_colorPickerForGlow.tutorialColor);
                SetTexture(_colorPickerForGlow.normalLevelTexture);
            }
        }
        else
        {
            if (CanIPlay())
            {
                if (head.completedLevel.IsLevelCompleted(thisLevel))
                {
                    SetColor(_colorPickerForGlow.passedLevelColor);
                    SetTexture(_colorPickerForGlow.passsedLevelTexture);
                }
                else
                {
                    SetColor(_colorPickerForGlow.normalLevelColor);
                    SetTexture(_colorPickerForGlow.normalLevelTexture);
                }
            }
            else
            {
                SetColor(_colorPickerForGlow.unavailableLevelColor);
                SetTexture(_colorPickerForGlow.unavilableLevelTexture);
            }
        }
    }

    /// <summary>
    /// A null texture in the picker leaves the current main texture in place.
    /// </summary>
    private void SetTexture(Texture texture)
    {
        if (texture)
        {
            this.renderer.material.mainTexture = texture;
        }
    }

    private void SetColor(Color col)
    {
        renderer.material.SetColor("_TintColor", col);
    }

    /// <summary>
    /// Arms the shadow to follow the next fade in or out; it disarms itself when alpha reaches its
    /// end value.
    /// </summary>
    public void SetFadeShadow()
    {
        _fadeShadow = true;
    }
}
