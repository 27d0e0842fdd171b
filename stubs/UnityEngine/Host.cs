// Host controls for the stand-in engine (not Unity API): what Unity's player does around the
// game's code, i.e. registering scenes and prefabs, running frames and feeding input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Registers a builder that makes a scene's objects with the engine's own API.</summary>
        public static void AddScene(string name, Action build) => Engine.scenes[name] = build;

        /// <summary>Takes an object out of the scene as a template for Instantiate.</summary>
        public static GameObject Prefab(GameObject go, string resource = null)
        {
            Engine.MakePrefab(go);
            if (resource != null) Engine.resources[resource] = go;
            return go;
        }

        /// <summary>Loads a scene at once, as the player's first scene.</summary>
        public static void Start(string scene)
        {
            Time.timeScale = 1;
            Time.time = Engine.fixedTime = 0;
            Engine.sceneToLoad = null;
            Engine.Load(scene);
        }

        /// <summary>Every active, live object, in creation order.</summary>
        public static List<GameObject> Objects() => Engine.objects.Where(o => o.activeInHierarchy && o.Alive).ToList();

        public static void Frame(float seconds = 1 / 60f) => Engine.Frame(seconds);

        /// <summary>A touch seen in the next frame; a Began touch also presses the mouse button there.</summary>
        public static void Touch(Vector2 position, TouchPhase phase)
        {
            Engine.touches.Add(new Touch { position = position, phase = phase });
            if (phase != TouchPhase.Began) return;
            Engine.mouseDown = true;
            Engine.mousePosition = position;
        }

        /// <summary>The back key, in the next frame.</summary>
        public static void Escape() => Engine.escape = true;

        /// <summary>A tap on an object in the world, in the next frame.</summary>
        public static void Tap(GameObject go)
        {
            Touch(Camera.main.WorldToScreenPoint(go.transform.position), TouchPhase.Began);
            Engine.tapped = go;
        }

        /// <summary>Clicks a button if it is active, on the screen and interactable.</summary>
        public static bool Click(Button button)
        {
            var p = button.transform.position;
            if (!button || !button.gameObject.activeInHierarchy || !button.interactable
                || p.x < 0 || p.x > Screen.width || p.y < 0 || p.y > Screen.height) return false;
            Engine.pointerOverUI = true;
            button.onClick.Invoke();
            return true;
        }
    }
}
