// Does the Unity editor's part: builds the scene and plays it from commands typed on standard input.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
    /// <summary>
    /// One frame lasts 1/16 s, a value a float holds exactly, so frame times add up without drift:
    /// "wait 1" runs 16 frames and "wait 1.5" runs 24.
    /// </summary>
    const float Step = 0.0625f;

    public static main_core Build() {
        // The GameObject constructor adds each new object to Engine.Objects. Clearing it here,
        // along with MouseOver, lets each call start a fresh scene, and the tests rely on that.
        Engine.Objects.Clear();
        Engine.MouseOver = null;
        main_core main = new GameObject("Main").AddComponent<main_core>();
        main.TitleObj = new("Title");
        GameObject intro = new("Intro");
        // Intro and LevelOne are made inactive before their components are added. Their Awake and
        // OnEnable therefore come only when something later activates them through SetActive.
        intro.SetActive(false);
        main.IntroObj = intro.AddComponent<IntroObj>();
        // The pages are children of Intro, so they count as active in the hierarchy only while
        // Intro is active.
        main.IntroObj.Pages = new GameObject[] { new("Page0", intro), new("Page1", intro), new("Page2", intro) };
        GameObject level = new("LevelOne");
        level.SetActive(false);
        LevelOne levelOne = main.LevelOneObj = level.AddComponent<LevelOne>();
        levelOne.Cover = new("Cover", level);
        levelOne.Container = new("Container", level);
        for (int i = 1; i <= 3; i++) {
            GameObject choice = new("Choice" + i, levelOne.Container);
            choice.AddComponent<Renderer>();
            ShaderController shader = choice.AddComponent<ShaderController>();
            shader.FromScale = 0.5f;
            shader.ToScale = 1.5f;
            shader.Duration = 1;
            // Only Choice2 (i == 2) is marked as the answer and stored in levelOne.Answer.
            shader.isAnswer = i == 2;
            if (shader.isAnswer) levelOne.Answer = choice;
        }
        levelOne.Heart = new("Heart", level);
        levelOne.Heart.SetActive(false);
        FloatingObject floating = levelOne.Heart.AddComponent<FloatingObject>();
        floating.Distance = 0.5f;
        floating.Time = 1;
        return main;
    }

    /// <summary>
    /// "click" runs two frames with the pointer on the named object: the first with the button
    /// down, the second with it up. "wait" keeps the current MouseOver. Any other first word does
    /// nothing.
    /// </summary>
    public static void Play(string command) {
        string[] words = command.Split(' ');
        if (words[0] == "click") {
            // The length check makes a bare "click" find nothing. Then over is null, as it is for
            // a name that matches no object.
            GameObject over = Engine.Objects.Find(gameObject => words.Length > 1 && gameObject.name == words[1]);
            Engine.Frame(Step, true, false, over);
            Engine.Frame(Step, false, true, over);
        }
        if (words[0] == "wait") {
            float seconds = float.Parse(words[1], CultureInfo.InvariantCulture);
            // The loop runs ceil(seconds / Step) frames: 0.75 gives 12, and 0.1 gives 1.6, so 2.
            for (int i = 0; i < seconds / Step; i++) Engine.Frame(Step, false, false, Engine.MouseOver);
        }
    }

    static void Main() {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Build();
        for (string line = Console.ReadLine(); line != null; line = Console.ReadLine()) {
            Play(line);
            // After each command, every object active in the hierarchy is printed in creation
            // order, and a blank line follows. Here only the three choices have a Renderer, so
            // only they show _Size and colour.
            foreach (GameObject gameObject in Engine.Objects) {
                if (!gameObject.activeInHierarchy) continue;
                float[] position = gameObject.position;
                Console.Write($"{gameObject.name} at {position[0]:0.00} {position[1]:0.00} {position[2]:0.00}");
                Material material = gameObject.GetComponent<Renderer>()?.material;
                if (material != null) Console.Write($", _Size {material.GetFloat("_Size"):0.00}, colour {material.color.r:0.00} {material.color.g:0.00} {material.color.b:0.00}");
                Console.WriteLine();
            }
            Console.WriteLine();
        }
    }
}
