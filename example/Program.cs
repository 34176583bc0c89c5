// The start. The engine is the host that loads the game's levels; scenes are not written here, so
// this program does the host's part: it builds the preloader, the first level the game opens, runs
// its frames, picks a language when none is saved yet and skips with Escape, then builds the loader
// level that the fade loads and runs it until it loads the level after it.
using System;
using UnityEngine;

public static class Program
{
    const float frameLength = 0.02f;

    public static void Main()
    {
        GameObject picker = BuildPreloader();
        Console.WriteLine("Level: preloader");
        bool saved = Saver.IsLangSet();
        Host.Frame(frameLength);
        if (saved)
        {
            Console.WriteLine("Language found saved: " + Saver.GetLang());
        }
        else
        {
            Rect button = picker.GetComponentsInChildren<GUITexture>()[1].pixelInset;
            Host.Touch(new Vector2(button.x + button.width / 2, button.y + button.height / 2), TouchPhase.Began);
            Host.Frame(frameLength);
            Console.WriteLine("Language chosen: " + Saver.GetLang());
        }
        Console.WriteLine("First level's caption: " + Dict.GetFromDictionary("1- Life Guide"));
        Input.keyUp = KeyCode.Escape;
        RunUntilNextLevel();
        BuildLoader();
        RunUntilNextLevel();
        Application.Quit();
    }

    static GameObject BuildPreloader()
    {
        Make<Saver>("Saver");
        Make<LevelToLoadContainer>("LevelToLoadContainer");
        Make<MADwhiteFade>("WhiteFade");
        Make<MADmusicPlayer>("MusicPlayer");
        GameObject picker = Make<CheckIfLangIsSet>("LanguagePicker").gameObject;
        Make<EnLangButton>("EnLangButton", picker).guiTexture.pixelInset = new Rect(0, 0, 100, 50);
        Make<PlLangButton>("PlLangButton", picker).guiTexture.pixelInset = new Rect(0, 0, 100, 50);
        preLoaderSkipperHider hider = Make<preLoaderSkipperHider>("SkipperHider");
        hider.lang = picker;
        hider.skip = Make<GUITexture>("Skip").gameObject;
        hider.skip.AddComponent<preLoaderSkipper>();
        hider.skipText = Make<GUIText>("SkipText").gameObject;
        return picker;
    }

    static void BuildLoader()
    {
        Make<MADwhiteFade>("WhiteFade");
        LoaderScreen loader = Make<LoaderScreen>("Loader");
        loader.dot1 = Make<GUITexture>("Dot1");
        loader.dot2 = Make<GUITexture>("Dot2");
        loader.dot3 = Make<GUITexture>("Dot3");
        loader.txt = Make<GUITexture>("LoadingText");
    }

    static void RunUntilNextLevel()
    {
        string level = Application.loadedLevelName;
        for (int frame = 0; frame < 10000 && level == Application.loadedLevelName; frame++)
        {
            Host.Frame(frameLength);
        }
        Console.WriteLine("Level loaded: " + Application.loadedLevelName);
    }

    static T Make<T>(string name, GameObject parent = null) where T : Component
    {
        GameObject go = new GameObject(name);
        if (parent)
        {
            go.transform.parent = parent.transform;
        }
        return go.AddComponent<T>();
    }
}
